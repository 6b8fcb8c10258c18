using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.IAP
{
    /// <summary>
    /// The miner of the store's mine scene, standing on the world floor beside the drilling
    /// machine and rocking as he works.
    /// </summary>
    class DrillGuy : GameObject
    {
        SinOscillator rock;

        public DrillGuy()
        {
            DrawRect = CharacterRectangles.MinerGuy;
            scale = IAPWorldGameManager.WorldScale;
            // Bottom-centre origin, so vLocation is where his feet stand.
            DrawOrigin = new Vector2(DrawRect.Width * 0.5f, DrawRect.Height);
            vLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.7f, IAPWorldGameManager.WorldFloor);

            rock = new SinOscillator(false, true, 0, 2f);
        }

        public void UpdateDrillGuy(float DeltaTime)
        {
            rock.UpdateSinOscilation(DeltaTime);
        }

        public void DrawDrillGuy(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, Vector2 Offset)
        {
            Draw(pointspritebatchtoplayer, SpriteSheet, vLocation + Offset + new Vector2(0, rock.SinOffset.Y * scale), scale, 0f, true);
        }
    }
}
