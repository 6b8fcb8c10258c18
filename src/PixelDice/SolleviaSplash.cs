/*
 * Draws a centred 345 by 375 region from the top-left of the title screen image, at full scale, in
 * the middle of the reference screen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace PixelDice
{
    class SolleviaSplash : GameObject
    {
        public SolleviaSplash()
        {
            DrawRect = new Rectangle(0, 0, 345, 375);
            SetDrawOriginToCentre();
            vLocation = Game1.ReferenceScreenRes * 0.5f;
            scale = 1.0f;
        }

        /// <summary>
        /// The update step does nothing, so the splash stays still.
        /// </summary>
        public void UpdateSolleviaSPlash()
        {

        }
        public void DrawSolleviaSPlash(SpriteBatch spritebatch)
        {
            Draw(spritebatch, TitleScreen.TitleScreenImage, vLocation, scale, 0f, true);
        }
    }
}
