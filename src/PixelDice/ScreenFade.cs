/*
 * Draws a full-screen colour overlay whose alpha is moved toward a target each frame, for fades to
 * and from black or another colour. BeginFade, BeginCustomFade or InstantFade set the alpha values
 * through SetAlpha. UpdateScreenFade must then run once per frame: it advances the alpha with
 * UpdateColours and reports when the target is reached. DrawFade paints the overlay, and
 * ForceDrawFade is a separate static path that paints black at any alpha without touching an
 * instance.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PixelDice
{
    public class ScreenFade : GameObject
    {

        /// <summary>
        /// Set by the Begin methods to record the direction of the last started fade;
        /// UpdateScreenFade does not read it.
        /// </summary>
        public bool fadingtoblack = false;

        /// <summary>
        /// UpdateScreenFade sets this on each call where fAlpha still differs from its target, and
        /// clears it only on a later call that starts with them equal.
        /// </summary>
        public bool FadeActive = false;
        /// <summary>
        /// Both completion flags last for one update only: UpdateScreenFade clears them at its
        /// start and may set one at its end, so callers must check them right after that call.
        /// </summary>
        public bool FadeToBlackComplete = false;
        public bool FadeFromBlackComplete = false;

        /// <summary>
        /// Static, so SetToWhiteOut on one instance recolours every fade, and constructing any new
        /// ScreenFade puts the colour back to black.
        /// </summary>
        static Color Clr = Color.Black;

        /// <summary>
        /// The next UpdateScreenFade call on any instance clears this flag and restores black.
        /// </summary>
        internal static bool ForceColorToBlack = false; //reset to false straight away

        public ScreenFade()
        {
            SetAlpha(false, 0, 0, 0);

            DrawtoRectangle = true;
            Clr = Color.Black;
        }

        public void SetToWhiteOut(Vector3 Colour)
        {
            // The Vector3 components go to the float Color constructor, so each is expected in the
            // 0 to 1 range; for example, (1, 1, 1) gives white.
            Clr = new Color(Colour.X, Colour.Y, Colour.Z);
        }
        

        /// <summary>
        /// Passes the same value as both the third and fourth SetAlpha arguments: 1 for black and 0
        /// for clear. The first argument is false here, where the animated starts pass true.
        /// </summary>
        public void InstantFade(bool FadeToBlack)
        {
            if (FadeToBlack)
            {
                SetAlpha(false, 0, 1, 1);
            }
            else
            {
                SetAlpha(false, 0, 0, 0);
            }
        }

        /// <summary>
        /// Starts from the current fAlpha rather than from 0, so a fade can be redirected part way.
        /// Fading out heads to FadeValue instead of 1, and fading in heads to 0.
        /// </summary>
        public void BeginCustomFade(bool fadeout, float FadeValue)
        {
            if (fadeout)
            {
                SetAlpha(true, 0.2f, fAlpha, FadeValue);
                fadingtoblack = true;
                FadeActive = true;
            }
            else
            {
                SetAlpha(true, 0.4f, fAlpha, 0);
                fadingtoblack = false;
                FadeActive = true;

            }
        }

        /// <summary>
        /// Unlike BeginCustomFade, the third argument is 0 in both branches; darkening passes 0.2
        /// and clearing passes 0.4 as the second argument.
        /// </summary>
        public void BeginFade(bool FadeToBlack)
        {

            if (FadeToBlack)
            {
                SetAlpha(true, 0.2f, 0, 1);
                fadingtoblack = true;
                FadeActive = true;

            }
            else
            {
                SetAlpha(true, 0.4f, 0, 0);
                fadingtoblack = false;
                FadeActive = true;

            }



        }

        public void UpdateScreenFade(float DeltaTime)
        {
            if (ForceColorToBlack == true)
            {
                ForceColorToBlack = false; //reset to false straight away
                SetAllColours(0, 0, 0);
                Clr = Color.Black;
            }

            if (FadeToBlackComplete == true)
                FadeToBlackComplete = false;
            if (FadeFromBlackComplete == true)
                FadeFromBlackComplete = false;

            // Once alpha and target are equal, UpdateColours is skipped and no completion flag is
            // raised again.
            if (fAlpha != fTargetAlpha)
            {
                FadeActive = true;

                UpdateColours(DeltaTime);

                if (fAlpha == fTargetAlpha)
                {
                    // Only an alpha of exactly 1 counts as a finished fade to black; reaching any
                    // other value, such as 0 or a partial custom target, raises
                    // FadeFromBlackComplete.
                    if (fAlpha == 1)
                    {
                        FadeToBlackComplete = true;
                    }
                    else
                    {
                        FadeFromBlackComplete = true;
                    }
                }
            }
            else
            {
                FadeActive = false;
            }

        }


        public void DrawFade(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch
            , Microsoft.Xna.Framework.Graphics.Texture2D spriteSheet)
        {
            //Do this to stop the fade from being drawn fullscreen always

            if (fAlpha > 0)
            {
                // Stretches the WhitePixelRect source region by the scale Game1.Reposition returns
                // for the reference resolution, tinted by the shared colour times fAlpha. Nothing
                // is drawn at zero alpha.
                pointspritebatch.Draw(spriteSheet,
                       Vector2.Zero,
                       Game1.WhitePixelRect,
                       Clr * fAlpha,
                       0f,
                       new Vector2(0, 0),
                       Game1.Reposition(Game1.ReferenceScreenRes),
                       SpriteEffects.None,
                       0f);
            }
        }

        /// <summary>
        /// Overload that draws with no offset.
        /// </summary>
        public static void ForceDrawFade(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch
        , Microsoft.Xna.Framework.Graphics.Texture2D spriteSheet, float AlphaValue)
        {
            ForceDrawFade(pointspritebatch, spriteSheet, AlphaValue, Vector2.Zero);
        }

        public static void ForceDrawFade(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch
       , Microsoft.Xna.Framework.Graphics.Texture2D spriteSheet, float AlphaValue, Vector2 Offset)
        {

            // Always black and independent of any instance's alpha or colour; an alpha of 0 or
            // less draws nothing.
            if (AlphaValue > 0)
            {
                pointspritebatch.Draw(spriteSheet,
                       Vector2.Zero + Offset,
                       Game1.WhitePixelRect,
                       Color.Black * AlphaValue,
                       0f,
                       new Vector2(0, 0),
                       Game1.Reposition(Game1.ReferenceScreenRes),
                       SpriteEffects.None,
                       0f);
            }

        }

    }

}
