/*
 * A header back button drawn from a 17 by 17 region of the social sprite sheet, centred on its
 * location. CheckTouch reports a press for a released tap inside it, for a finger lifted after
 * hovering over it, or for an outside back request. While hovered it is drawn 1.2 times larger,
 * and while inactive it neither draws nor responds. SetPositionsOnRotate recomputes the scale
 * after the orientation changes.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Player;
using SEngine.Rendering;

namespace Spring.UI.Panel.Header
{
    class HeaderBackButton : GameObject
    {
        private bool MouseOver;
        private bool IsActive;
        
        public HeaderBackButton()
        {
            MouseOver = false;

            DrawRect = new Rectangle(9, 126, 17, 17);
            SetDrawOriginToCentre();
        }

        public void SetActive(bool active)
        {
            IsActive = active;
        }

        public bool GetActive()
        {
            return IsActive;
        }

        /// <summary>
        /// A touch position whose X is not above 0 counts as no touch. The lift check reads
        /// MouseOver as left by the previous call, so it must run before the hover update below
        /// overwrites it. When inactive, this returns false without clearing backTapped.
        /// </summary>
        public bool CheckTouch(Player player, Vector2 offset, ref bool backTapped)
        {
            if (!IsActive)
            {
                return false;
            }

            bool touch = false;
            
            if (player.touchinput.ReleaseTapArray[(int)Player.TouchIndex.FINGER1].X > 0
                && MathStuff.CheckPointCollision(true, (vLocation + offset), scale,
                                                    DrawRect.Width, DrawRect.Height,
                                                    player.touchinput.ReleaseTapArray[(int)Player.TouchIndex.FINGER1]))
            {
                touch = true;
                MouseOver = false;
            }

            if (MouseOver && player.touchinput.MultiTouchTouchLocations[(int)Player.TouchIndex.FINGER1].X < 0)
            {
                MouseOver = false;
                touch = true;
            }

            if (player.touchinput.MultiTouchTouchLocations[(int)Player.TouchIndex.FINGER1].X > 0)
            {
                if (MathStuff.CheckPointCollision(true, (vLocation + offset), scale,
                                                         DrawRect.Width, DrawRect.Height,
                                                         player.touchinput.MultiTouchTouchLocations[(int)Player.TouchIndex.FINGER1]))
                {
                    MouseOver = true;
                }
                else
                {
                    MouseOver = false;
                }
            }
            else
            {
                MouseOver = false;
            }

            // Clearing the by-ref flag consumes the back request, so it yields only one press.
            if (backTapped)
            {
                touch = true;
                backTapped = false;
            }

            return touch;
        }

        public void DrawHeaderBackButton(Vector2 offset, SpriteBatch spritebatch)
        {
            if (!IsActive)
            {
                return;
            }

            float alternateScale = 1.0f;

            if (MouseOver)
            {
                alternateScale = 1.2f;
            }

            Draw(spritebatch, AssetContainer.SocialSprite, offset, scale * alternateScale, fAlpha);
        }

        public void SetPositionsOnRotate()
        {
            // In landscape the scale is further reduced by the engine's screen ratio Y multiplier.
            scale = OrientationMath.GetScaleToMatchRotation(3f, false);

            if (Orientation.IsLandscape)
            {
                scale *= Sengine.ScreenRationReductionMultiplier.Y;
            }
        }
    }
}
