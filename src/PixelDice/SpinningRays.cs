/*
 * A light-ray sprite that turns steadily at a random speed from a random starting angle.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
namespace PixelDice
{
    class SpinningRays : GameObject
    {
        float RotationSpeed;
        public SpinningRays():base()
        {
            DrawRect = DiceShard.LightRays01;
            SetDrawOriginToCentre();

            scale = 20;

            // Next(1000, 1500) times 0.001 gives a speed of 1.0 to 1.499 per unit of DeltaTime.
            RotationSpeed = Game1.Rnd.Next(1000, 1500);
            RotationSpeed *= 0.001f;

            // The starting rotation falls between 0 and 2.99.
            Rotation = Game1.Rnd.Next(0, 300);
            Rotation *= 0.01f;
        }

        public void UpdateSpinningRay(float DeltaTime)
        {
            Rotation += DeltaTime * RotationSpeed;
        }

        public void DrawSpinningRay(SpriteBatch pointspritebatch, Texture2D SpriteSHeet, Vector2 Offset)
        {
            // Offset shifts the draw position without moving vLocation.
            Draw(pointspritebatch, SpriteSHeet, vLocation + Offset, scale, Rotation, true);
        }
    }
}
