/*
 * Switches the portrait's caption from the level line to an HP bonus line through a fade. Its
 * state is static, so the static getters read the same state the instance methods change. After
 * setup, FadeOutLvlTextForHPBonusFadeUp starts a fade to zero and shrinks ScaleMod toward 0.8; the
 * update drives both and, once alpha reaches 0, fades the text back up with DisplayingLevelText
 * cleared. GetString then returns the bonus text, and GetSecondStringString the HP earned.
 * Portrait draws a sprite with an optional tinted overlay.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class Portait_TextStringController
    {
        /// <summary>
        /// Set when the fade-out starts; the update watches it to know when to switch texts.
        /// </summary>
        internal static bool FadingTextReadyForHPBonus;
        internal static bool DisplayingLevelText;
        internal static GameObject TextAlphaObject = new GameObject();
        /// <summary>
        /// Shared scale multiplier for the caption; it eases toward TargetScaleMod through
        /// LerpTimer.
        /// </summary>
        internal static float ScaleMod;
        static float TargetScaleMod;
        static float LerpTimer;
        internal static float PrimaryStringScaleMult;
        public void SetUptextstringcontroller()
        {
            TextAlphaObject.SetAlpha(false, 0, 1, 1);
            FadingTextReadyForHPBonus = false;
            DisplayingLevelText = true;
            PrimaryStringScaleMult = 1;
            ScaleMod = 1;
            TargetScaleMod = 1;
        }

        public void FadeOutLvlTextForHPBonusFadeUp()
        {
            FadingTextReadyForHPBonus = true;
            TextAlphaObject.SetAlpha(false, 0.2f, 1, 0);
            TargetScaleMod = 0.8f;
            LerpTimer = 0;
        }

        public void UpdateTextAlphaObject(float DeltaTime)
        {
           TextAlphaObject.UpdateColours(DeltaTime);
            // LerpTimer is reset to 0 when a new target is set, so the ease restarts from the
            // current ScaleMod.
            MathStuff.LerpFloat(DeltaTime, 0.5f, 0.5f, ref LerpTimer, TargetScaleMod, ref ScaleMod);
            if (FadingTextReadyForHPBonus)
            {
                // The switch waits for fAlpha to be exactly 0, so it depends on the alpha update
                // stopping at 0.
                if (TextAlphaObject.fAlpha == 0)
                {
                    SetXPBonusTextToFadeUp();
                }
            }
        }

        private void SetXPBonusTextToFadeUp()
        {
            TextAlphaObject.SetAlpha(false, 0.2f, 0, 1);
            DisplayingLevelText = false;
            PrimaryStringScaleMult = 0.7f;
        }

        /// <summary>
        /// Gives an empty string while the level text shows, so a caller can draw this line
        /// unconditionally.
        /// </summary>
        internal static string GetSecondStringString(BattleData battledata)
        {
            string SecondString = "";
            
            if (!DisplayingLevelText)
            {
                SecondString =  SEngine.Localization.Localization.GetText(1907) + battledata.NewHPEarnedThisRound;
                
            }

            return SecondString;
        }
        internal static string GetString(BattleData battledata)
        {

            string MainString = "";
            if (DisplayingLevelText)
            {
                MainString = SEngine.Localization.Localization.GetText(1957) + battledata.CurrentXPLevel;
            }
            else
            {
                MainString = SEngine.Localization.Localization.GetText(951);
            }

            return MainString;
        }
    }



    class Portrait : GameObject
    {
        public Rectangle OverlayRect;
        public bool DrawOverlay;
        public Vector3 SecondaryColour;

        public void DrawPortrait(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset, float ScaleMod)
        {
            
            Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * ScaleMod, 0, true);
            if (DrawOverlay)
            {
                // The overlay is drawn second, over the base sprite at the same position and
                // scale, with OverlayRect as its source and tinted by SecondaryColour at the
                // portrait's alpha.
                Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * ScaleMod, 0, true, OverlayRect, fAlpha, new Color(SecondaryColour.X, SecondaryColour.Y, SecondaryColour.Z));
            }
        }
    }
}
