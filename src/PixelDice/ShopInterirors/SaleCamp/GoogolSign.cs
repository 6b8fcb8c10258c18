/*
 * Draws a sign sprite and a second sprite cut from the same sheet, both pushed sideways by one
 * shared float lerper. The constructor places both sprites, Exit retargets the lerper, and
 * UpdateGoogolSign must run every frame to advance it. DrawGoogolSign adds the lerper's Value to
 * each sprite's X, so the pair always slides as one unit.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice;
using SEngine.Localization;

namespace PixelDice.ShopInterirors.SaleCamp
{
    class GoogolSign :GameObject
    {
        LerpHandler_Float ExitLerper; 

        GameObject YourFace;

        public GoogolSign()
        {
            ExitLerper = new LerpHandler_Float();
            // Starting lerp between 0 and -1024 at speed 1; its Value is used only as a horizontal
            // offset in DrawGoogolSign.
            ExitLerper.SetLerp(true, 0, -1024, 1);
            DrawRect = CharacterRectangles.GoogleSign;
            scale = Game1.PixelScale;
            vLocation = new Vector2(200, 500);


            YourFace = new GameObject();
            YourFace.DrawRect = new Rectangle(646, 847, 25, 45);
            YourFace.scale = Game1.PixelScale;
            // The origin sits on the bottom edge of the 45-pixel-tall rectangle, so vLocation
            // (600, 730) marks where the sprite's base stands rather than its top-left corner.
            YourFace.DrawOrigin = new Vector2(0, YourFace.DrawRect.Height);
            YourFace.vLocation = new Vector2(600, 730);
        }

        public void Exit()
        {
            this.ExitLerper.SetLerp(false, -1024, 0, 3f);
        }

        public void UpdateGoogolSign(float DeltaTime)
        {
            ExitLerper.UpdateLerpHandler(DeltaTime);
        }


        public void DrawGoogolSign(SpriteBatch pointspritebatch, Texture2D SpriteSheet)
        {
            // Both draws add the same ExitLerper offset, so the face never drifts apart from the
            // sign.
            Draw(pointspritebatch, SpriteSheet, new Vector2(ExitLerper.Value, 0) + vLocation, scale, 0, true);
            YourFace.Draw(pointspritebatch, SpriteSheet, new Vector2(ExitLerper.Value, 0) +YourFace.vLocation, YourFace.scale, 0, true);

        }

    }
}
