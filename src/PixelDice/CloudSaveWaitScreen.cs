/*
 * Draws a dimmed full-screen fade with flashing localized text while a cloud save or load is in
 * progress, using the inherited alpha animation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine.Localization;


namespace PixelDice
{

    class CloudSaveWaitScreen:GameObject
    {
        float screentimer;
        bool Exiting;

        /// <summary>
        /// Starts the inherited alpha fade-in; the timer and exit flag start cleared.
        /// </summary>
        public CloudSaveWaitScreen()
        {
            SetAlpha(false, 0.4f, 0.0f, 0.5f);

            screentimer = 0.0f;

            Exiting = false;
        }
        /// <summary>
        /// Switches the inherited alpha to its exit settings and marks the screen as leaving.
        /// </summary>
        void ExitSCreen()
        {
            Exiting = true;
            SetAlpha(true, 0.4f, 0.0f, 0.0f);
        }

        /// <summary>
        /// Only advances the inherited colour and alpha animation; taps are passed in but not read.
        /// </summary>
        public void Update(float DeltaTime, Vector2[] MultiTouchTapArray)
        {
            UpdateColours(DeltaTime);
        }
        public void DrawCloudSaveWait(SpriteBatch pointspritebatchTopLayer, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            // The fade is drawn first so the text, centred at half the reference resolution, sits
            // above it.
            ScreenFade.ForceDrawFade(pointspritebatchTopLayer, SpriteSheet, fAlpha);

            string nameofdice = Localization.GetText(1406);

            TextFunctions.DrawJustifiedText(nameofdice, 3, Game1.ReferenceScreenRes * 0.5f, CharacterSelect.FastFlashingLessExtreme.GetColour(),
                1f, GameFont, pointspritebatchTopLayer, false, true);
        }










    }
}
