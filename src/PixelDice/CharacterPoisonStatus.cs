/*
 * Shows a character's poison count as an icon with a number beside it. The badge fades in while
 * the shown count is above zero and fades out when the count reaches zero or the character dies.
 * The count moves toward each new poison value through a NumberLerp, and TakeDamage starts a short
 * flash of an overlay sprite. UpdateCharacterPoisonStatus must run each frame to advance the fade,
 * the flash and the count.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine.Lerp;

namespace PixelDice
{
    [Serializable]
    public class CharacterPoisonStatus : GameObject
    {
        /// <summary>
        /// Its target changes only when the poison value differs, so an unchanged value does not
        /// restart the transition.
        /// </summary>
        NumberLerp numlerper;

        public CharacterPoisonStatus()
        {
            numlerper = new NumberLerp();
            numlerper.SetBasicNumberAndTarget(0, DefaultTransitionTime);
            scale = 4;
            SetAlpha(false, 0, 0, 0);
        }
        public void SetUpCharacterPoisonStatus(int _PoisonValue)
        {
            DrawRect = new Rectangle(496, 246, 7, 8);
            SetDrawOriginToCentre();
            // Offset from the above-head origin passed to the draw method.
            vLocation = new Vector2(-50, -60);
            SetAlpha(false, 0, 0, 0);
        }
        float FlashTimer;
        public void TakeDamage()
        {
            FlashTimer = 1.5f;
        }
        public void UpdateCharacterPoisonStatus(float DeltaTime,int _PoisonValue, bool IsTakingTurnNow, bool IsOpponent, bool Selected, bool Dead)
        {
            // A dead character's badge fades out and only its colours keep updating; the count and
            // the flash timer stop.
            if (Dead)
            {
                if (fTargetAlpha != 0)
                {
                    FadeOut();
                }
                UpdateColours(DeltaTime);
                return;
            }
            if (FlashTimer > 0) { FlashTimer -= DeltaTime; }
            UpdateColours(DeltaTime);
            if (numlerper.CurrentTargetValue_DoNotDraw != _PoisonValue)
            {
                numlerper.SetNewValue(_PoisonValue);
            }
            // Reads the value from before this frame's UpdateNumberLerp, so fade decisions trail
            // the count by one frame.
            if(numlerper.CurrentTransitioningValue > 0)
            {
                FadeIn();
            }
            if (numlerper.CurrentTransitioningValue <= 0 && fTargetAlpha != 0)
            {
                FadeOut();
            }
                
            numlerper.UpdateNumberLerp(DeltaTime);


        }
        private void FadeIn()
        {
            // FadeIn starts only from a zero target, so it is not restarted every frame while the
            // badge is visible. FadeOut has no such check, so its callers only call it while the
            // target alpha is not 0.
            if (fTargetAlpha == 0)
            {
                SetAlpha(true, 0.3f, 0, 1);

            }
        }
        private void FadeOut()
        {
            SetAlpha(true, 0.3f, 1, 0);
        }

        static float DefaultTransitionTime = 0.4f;
        public void DrawCharactertPoisonStatus(SpriteBatch pointspritebatchtoplayer, Vector2 AboveHeadOrigin, Texture2D HUDSheet, SpriteFont GameFont)
        {

            if (fAlpha > 0)
            {
                Draw(pointspritebatchtoplayer, HUDSheet, vLocation + AboveHeadOrigin, scale, 0, true);

                Color FlashingPurple = new Color(211,67,216);
                TextFunctions.DrawTextWithDropShadow(((int)numlerper.CurrentTransitioningValue) + "", 3, AboveHeadOrigin + new Vector2(-30, -60), FlashingPurple, fAlpha, GameFont, pointspritebatchtoplayer, Game1.ReferenceScreenRes, true, false);
                if(FlashTimer > 0)
                {
                    // For 1.5 seconds after TakeDamage, an overlay region is drawn in white with
                    // alpha from CharacterSelect.FastFlashingForSelect.fRed.
                    Draw(pointspritebatchtoplayer, HUDSheet, vLocation + AboveHeadOrigin, scale, 0, true, new Rectangle(496, 255, 7, 8), CharacterSelect.FastFlashingForSelect.fRed, Color.White);

                }

            }
        }
    }
}
