/*
 * Wraps one TweakButton that switches ItemsScreenController.GridViewMode between the item grid's
 * view types. SetUpnewItemGridButtons must run before the update and draw methods, because both
 * use the button it builds. UpdateItemGridButtons writes any change straight to the shared
 * controller field and reports it, so the caller can rebuild the grid.
 */
using System;
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    internal class ItemGridModeButtons
    {
        FramedButton NextPage;
        FramedButton LastPage;
        TweakButton TweakMode;

        public void SetUpnewItemGridButtons()
        {
            // The range 0 to 2 with a step of 1 gives three selectable values. The button is
            // seeded from the current mode so it opens on it.
            TweakMode = new TweakButton(new Vector2(512f, 50f), new Vector2(420f, 4f));
            TweakMode.SetTitle(ItemsScreen_ItemGrid.GetItemsViewerViewTypeToString(ItemsScreenController.GridViewMode));
            TweakMode.mMaxLimit = 2f;
            TweakMode.mMinLimit = 0f;
            TweakMode.mStepValue = 1f;
            TweakMode.mCurrentValue = (int)ItemsScreenController.GridViewMode;
            TweakMode.SetCyclicflag(true);
        }
        public bool UpdateItemGridButtons(Vector2[] MultitouchTouchLocations, float DeltaTime, Vector2 Offset)
        {
            bool ModeHasChanged;
            ModeHasChanged = false;

            TweakButton.BUTTON_TYPE PressedButton;
            PressedButton = TweakMode.UpdateOption(DeltaTime, MultitouchTouchLocations, Offset);

            if (PressedButton == TweakButton.BUTTON_TYPE.LEFT || PressedButton == TweakButton.BUTTON_TYPE.RIGHT)
            {
                Console.WriteLine(TweakMode.mCurrentValue);
                // The float value is truncated to int before the enum cast; for example, 2f
                // becomes mode 2.
                ItemsScreenController.GridViewMode = (ItemsViewerViewType)(int)TweakMode.mCurrentValue;
                ModeHasChanged = true;
                // The title is refreshed after the mode is stored, so the label names the new
                // mode.
                TweakMode.SetTitle(ItemsScreen_ItemGrid.GetItemsViewerViewTypeToString(ItemsScreenController.GridViewMode));
            }

            if (PressedButton == TweakButton.BUTTON_TYPE.LEFT)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Prev);
            }
            else if (PressedButton == TweakButton.BUTTON_TYPE.RIGHT)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Next);
            }

            // True only on a frame where the left or right arrow was hit.
            return ModeHasChanged;
        }
        public void DrawItemGridButtons(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset)
        {
            TweakMode.DrawTweakButton(pointspritebatch, SpriteSheet, GameFont, Offset);
        }
    }
}
