/*
 * A 512×100 HUD panel drawn from the HUD sheet at scale 2. Its origin is its bottom-right corner
 * and it is placed at ReferenceScreenRes, so it hugs the bottom-right of the reference screen.
 * Showing and hiding fade its alpha over 0.5, and UpdateHudFrame must run each frame to advance
 * the fade.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;
using SEngine.Objects;

namespace PixelDice
{
    class HudFrame : GameObject
    {
      

        public HudFrame()
        {
           
            DrawtoRectangle = true;
            DrawRect = new Rectangle(0, 0, 512, 100);
            DrawOrigin = new Vector2(this.DrawRect.Width, DrawRect.Height);
            vLocation = Game1.ReferenceScreenRes;
            scale = 2;
            SetAllColours(0.8f, 0.8f, 0.8f);
        }



        public void SetOffSCreen()
        {
            SetAlpha(true, 0.5f, 1, 0);
        }

        public void SetOnScreen()
        {
            SetAlpha(true, 0.5f, 0, 1);
        }

        public void UpdateHudFrame(float DeltaTime)
        {
            UpdateColours(DeltaTime);
        }

        /// <summary>
        /// Draws at the stored location plus Offset, using the current faded alpha and colour.
        /// </summary>
        public void DrawHUDFrame(SpriteBatch pointspritebatch, Texture2D HUDSheet,Vector2 Offset)
        {
            Draw(pointspritebatch, HUDSheet, vLocation+ Offset, new Vector2(scale,scale), 0, true, DrawRect, this.fAlpha, this.GetColour());
        }
    }
}
