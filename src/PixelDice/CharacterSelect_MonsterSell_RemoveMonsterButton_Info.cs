/*
 * Manages the single button that asks to release the selected monster, hiding it by sliding it off
 * and rebuilding it fresh when it should return. CycleOffScreen records whether the button should
 * come back, and the update then creates a new one at once if none exists, or once the old one has
 * dropped below y 920.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;

namespace PixelDice
{
    class CharacterSelect_MonsterSell_RemoveMonsterButton_Info
    {
        FramedButton framedbutton;

        /// <summary>
        /// When true, the next updates rebuild the button; CreateNewButton clears it, so each
        /// request gives one return.
        /// </summary>
        bool CylingOffSCreen;

        public CharacterSelect_MonsterSell_RemoveMonsterButton_Info()
        {
            CylingOffSCreen = false;
            framedbutton = null;
        }

        /// <summary>
        /// The new button sits at half the screen width and y 500 with lerp speed 3; building it
        /// also clears the pending return.
        /// </summary>
        public void CreateNewButton(Player localplayer)
        {
            framedbutton = new FramedButton(ButtonResult.None, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 500f), false,
                1, 1f, true, 0, false, true, false, false, localplayer);
            framedbutton.SetButtonText(true, Localization.GetText(1402), Localization.GetText(1403));
            framedbutton.DrawRect.Width = 110;
            framedbutton.scale = 6f;
            framedbutton.GoldenFlashingText = true;
            framedbutton.LerpSpeedMultiplier = 3f;
            CylingOffSCreen = false;
        }

        /// <summary>
        /// Starts the slide away at the slower speed 1.5; with no button yet, only the return
        /// request is recorded.
        /// </summary>
        public void CycleOffScreen(bool BringBackOn)
        {
            if (framedbutton != null)
            {
                framedbutton.LerpOffScreen();
                framedbutton.LerpSpeedMultiplier = 1.5f;
                CylingOffSCreen = BringBackOn;
            }
            else
            {
                CylingOffSCreen = BringBackOn;
            }
        }

        /// <summary>
        /// Returns the current button's press result; a button created during this call is first
        /// updated on the next frame.
        /// </summary>
        public bool UpdateRemoveMonsterButton(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer)
        {
            bool Pressed = false;

            if(framedbutton != null)
            {
               Pressed = framedbutton.UpdateButton(MultiTouchTapArray, DeltaTime);
                if(CylingOffSCreen)
                {
                    // Past y 920 the old button counts as off screen; until then it keeps being
                    // updated and drawn.
                    if(framedbutton.vLocation.Y > 920f)
                    {
                       CreateNewButton(localplayer);
                    }
                }
            }
            else
            {
                if(CylingOffSCreen)
                {
                    CreateNewButton(localplayer);
                }
            }

            return Pressed;
        }

        public void DrawRemoveMonsterButton(SpriteBatch pointspritebatch, Texture2D SpriteSheet,
            SpriteFont GameFont, Vector2 Offset)
        {
            if (framedbutton != null)
            {
               framedbutton.DrawButton(pointspritebatch, SpriteSheet,
               GameFont, SpriteSheet, pointspritebatch, Offset, Sengine.UltraWideSreenDownardsMultiplier);
            }
        }
    }
}
