/*
 * A centred, scaled game object that draws a fixed 19 by 16 region of the sprite sheet. Its update
 * only advances colour effects.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace PixelDice
{
    class BuildingMaterial : GameObject
    {
        public BuildingMaterial()
        {
            DrawRect = new Rectangle((967), (369), (19), (16));
            this.SetDrawOriginToCentre();
            this.scale = Game1.PixelScale;
        }

        public void UpdateBuildingMaterial(float DeltaTime)
        {
            UpdateColours(DeltaTime);
        }


        public void DrawBuildingMaterial(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset)
        {
            // The offset shifts the drawn position without changing vLocation.
            Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * Game1.ScreenRationReductionMultiplier.Y, 0, true);
        }

    }
}
