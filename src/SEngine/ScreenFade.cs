/*
 * Darkens the screen with a black, screen-scaled rectangle whose opacity comes from the alpha
 * state inherited from GameObject. The Begin and Instant methods set the current and target alpha
 * through SetAlpha. UpdateScreenFade, called once per frame, advances the colours while the two
 * differ and reports when a fade reaches its target by raising FadeToBlackComplete or
 * FadeFromBlackComplete, which the following call clears. DrawFade then draws the rectangle at the
 * current alpha, while the static ForceDrawFade draws it at any caller-given alpha without an
 * instance.
 */
using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Graphics;

namespace SEngine
{
    public class ScreenFade : GameObject
    {
        public enum UPDATE_SCREEN_FADE_STATUS_KIND
        {
            FADE_INACTIVE,
            FADING_TO_BLACK, 
            FADING_FROM_BLACK,
            FADING_TO_BLACK_COMPLETE,
            FADING_FROM_BLACK_COMPLETE
        }

        public bool fadingtoblack;
        public bool FadeActive;
        public bool FadeToBlackComplete;
        public bool FadeFromBlackComplete;

        /// <summary>
        /// Static, so every constructor overwrites it for all instances, and the static
        /// ForceDrawFade uses whichever rectangle was stored last.
        /// </summary>
        private static Rectangle WhitePixelRect;

        /// <summary>
        /// Selects the completion path: when set, completion is reported on the call after alpha
        /// reaches its target rather than on the same call.
        /// </summary>
        private bool UseNewBlock;

        public ScreenFade(Rectangle _WhitePixelRect, bool _UseNewBlock = false)
        {
            UseNewBlock =_UseNewBlock;
            SetAlpha(false, 0, 0, 0);
            DrawtoRectangle = true;
            DrawRect = _WhitePixelRect;
            WhitePixelRect = _WhitePixelRect;

            SetAllColours(0, 0, 0);
        }

        public bool IsFadingInOrOut()
        {
            // Stays true while the screen is held fully black, not only while alpha is changing.
            return fTargetAlpha != 0.0f || fAlpha != 0.0f;
        }

        public ScreenFade()
        {
            UseNewBlock = false;
            SetAlpha(false, 0, 0, 0);
            DrawtoRectangle = true;
            DrawRect = new Rectangle(1, 1, 1, 1);
            WhitePixelRect = DrawRect;

            SetAllColours(0, 0, 0);
        }

        public void InstantFade(bool FadeToBlack)
        {
            if (FadeToBlack)
            {
                SetAlpha(false, 0.0f, 1.0f, 1.0f);
            }
            else
            {
                SetAlpha(false, 0.0f, 0.0f, 0.0f);
            }
        }

        public void BeginCustomFade(bool FadeToBlack, float FadeValue)
        {
            if (FadeToBlack)
            {
                // Passes the current fAlpha where BeginFade passes 0, and the caller's FadeValue
                // as the target instead of 1.
                SetAlpha(true, 0.2f, fAlpha, FadeValue);
                fadingtoblack = true;
                FadeActive = true;
            }
            else
            {
                SetAlpha(true, 0.4f, fAlpha, 0.0f);
                fadingtoblack = false;
                FadeActive = true;
            }
        }

        public void BeginFade(bool FadeToBlack)
        {
            BeginFade(FadeToBlack, 1, -1);
        }

        public void BeginFade(bool FadeToBlack, float SpeedMultiplier, float OverrieFadeTime = -1)
        {
            if (FadeToBlack)
            { 
                // Any override above -1, including 0, replaces the 0.2 × SpeedMultiplier value.
                if (OverrieFadeTime > -1)
                {
                    SetAlpha(true, OverrieFadeTime, 0, 1);
                }
                else
                {
                    SetAlpha(true, 0.2f*SpeedMultiplier, 0, 1);
                }
                fadingtoblack = true;
                FadeActive = true;
            }
            else
            {
                if (OverrieFadeTime > -1)
                {
                    SetAlpha(true, OverrieFadeTime, 0, 0);
                }
                else
                {
                    SetAlpha(true, 0.4f * SpeedMultiplier, 0, 0);
                }
                fadingtoblack = false;
                FadeActive = true;
            }
        }

        public UPDATE_SCREEN_FADE_STATUS_KIND UpdateScreenFade(float DeltaTime)
        {
            UPDATE_SCREEN_FADE_STATUS_KIND UpdateScreenFadeStatus = UPDATE_SCREEN_FADE_STATUS_KIND.FADE_INACTIVE;

            // Completion flags raised on the previous call are cleared here, so each is true for
            // one call only.
            if (FadeToBlackComplete)
            {
                FadeToBlackComplete = false;
                UpdateScreenFadeStatus = UPDATE_SCREEN_FADE_STATUS_KIND.FADING_TO_BLACK;
            }
            if (FadeFromBlackComplete)
            {
                FadeFromBlackComplete = false;
                UpdateScreenFadeStatus = UPDATE_SCREEN_FADE_STATUS_KIND.FADING_FROM_BLACK;
            }
            if (fAlpha != fTargetAlpha)
            {
                FadeActive = true;
                UpdateColours(DeltaTime);
                // A finished fade at alpha 1 counts as to black; any other end value, including a
                // custom FadeValue below 1, counts as from black.
                if (fAlpha == fTargetAlpha && !UseNewBlock)
                {
                    if (fAlpha == 1.0f)
                    {
                        FadeToBlackComplete = true;
                        UpdateScreenFadeStatus = UPDATE_SCREEN_FADE_STATUS_KIND.FADING_TO_BLACK_COMPLETE;
                    }
                    else
                    {
                        FadeFromBlackComplete = true;
                        UpdateScreenFadeStatus = UPDATE_SCREEN_FADE_STATUS_KIND.FADING_FROM_BLACK_COMPLETE;
                    }
                }
            }
            else if (FadeActive && UseNewBlock)
            {
                if (fAlpha == 1.0f)
                {
                    FadeToBlackComplete = true;
                    UpdateScreenFadeStatus = UPDATE_SCREEN_FADE_STATUS_KIND.FADING_TO_BLACK_COMPLETE;
                }
                else
                {
                    FadeFromBlackComplete = true;
                    UpdateScreenFadeStatus = UPDATE_SCREEN_FADE_STATUS_KIND.FADING_FROM_BLACK_COMPLETE;
                }
                FadeActive = false;
                // This branch still returns FADE_INACTIVE, so with UseNewBlock callers see
                // completion only through the two public flags.
                UpdateScreenFadeStatus = UPDATE_SCREEN_FADE_STATUS_KIND.FADE_INACTIVE;
            }
            else
            {
                // Reached on the call after a non-UseNewBlock completion, so that call returns
                // FADE_INACTIVE even though it first set FADING_TO_BLACK or FADING_FROM_BLACK.
                FadeActive = false;
                UpdateScreenFadeStatus = UPDATE_SCREEN_FADE_STATUS_KIND.FADE_INACTIVE;
            }

            return UpdateScreenFadeStatus;
        }

        public void DrawFade(SpriteBatch pointspritebatch, Texture2D spriteSheet)
        {
            // Nothing is drawn at zero alpha; GetColour is black from the constructors'
            // SetAllColours(0, 0, 0) call unless changed later.
            if (fAlpha > 0)
            {
                pointspritebatch.Draw(spriteSheet, Vector2.Zero, WhitePixelRect, GetColour() * fAlpha, 0, Vector2.Zero, ((RenderMath.Reposition(Sengine.ReferenceScreenRes))), SpriteEffects.None, 0);
            }
        }
        public static void ForceDrawFade(SpriteBatch pointspritebatch, Texture2D spriteSheet, float AlphaValue)
        {
            ForceDrawFade(pointspritebatch, spriteSheet, AlphaValue, Vector2.Zero);
        }

        /// <summary>
        /// Uses Color.Black and the caller's alpha instead of the instance state; Offset shifts the
        /// drawn rectangle from the screen origin.
        /// </summary>
        public static void ForceDrawFade(SpriteBatch pointspritebatch, Texture2D spriteSheet, float AlphaValue, Vector2 Offset)
        {
            if (AlphaValue > 0)
            {
                pointspritebatch.Draw(spriteSheet, Vector2.Zero + Offset, WhitePixelRect, Color.Black * AlphaValue, 0, Vector2.Zero, ((RenderMath.Reposition(Sengine.ReferenceScreenRes))), SpriteEffects.None, 0);
            }
        }

    }
}
