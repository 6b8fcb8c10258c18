/*
 * Creates and animates an assign-item button and a sell button, which share one screen position
 * and one growing scale held in static fields. SetUpAssignButton builds the buttons and records
 * their base scales. UpdateNewItemButton passes taps to them and moves the shared scale toward
 * TargetScale through UpdateSize, and DrawNewItemButton draws the ones that apply. The assign
 * button is left out while SkipButton is set, which happens when nothing is selected on the grid
 * or once the sell button has been drawn.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class ItemsSCreen_StaticNewItemButton
    {
        internal static FramedButton AssignItemButton;

        internal static FramedButton SellButton;

        internal static float TargetScale;
        /// <summary>
        /// Animation factor from 0 to 1 shared by both buttons. It starts at 0, so the first setup
        /// grows the buttons from nothing, and a button takes taps only while this is above 0.
        /// </summary>
        static float scale;
        internal static Vector2[] nullarray = new Vector2[0];

        static float DefaultTextScale;
        static float DefaultButtonScale;

        /// <summary>
        /// While this is false, the bounce-back step in UpdateSize never runs.
        /// </summary>
        static bool ScaleBackUpAfter = false; //Does the item grid go out and then back in after confirming a new item?

        internal static bool SkipButton; //if we select an empty slot, don't show the button

        internal static void SetUpAssignButton(Player localplayer,bool JustSellButton = false)
        {
            ItemSelect_ffNewItem.CheckItemsSelected(localplayer, ItemsScreen_ItemGrid.SelectedItemID);

            bool LeftToRight = false;
            // This local hides the static animation scale, so setup leaves any running animation
            // where it is; the MonsterPedia values are replaced a few lines below.
            float scale = MonsterPedia.Buttonscale;
            float MonsterScaleAdjust = MonsterPedia.ButtonSacleForConstrictor;

            scale = DiceBuilder_FramedButtons.Buttonscales * 1.3f;

            MonsterScaleAdjust = 1f;

            if (!ItemSelect_ffNewItem.NoItemSelectedOnGrid && !JustSellButton)
            {
                SkipButton = false;

                TargetScale = 1f;

                // Built only when the grid has a selection and the caller did not ask for the sell
                // button alone; otherwise any earlier assign button is kept, but SkipButton stops
                // it being updated or drawn.
                AssignItemButton = new FramedButton(ButtonResult.AssignItem, new Vector2(Game1.ReferenceScreenRes.X * 0.4f, 480), LeftToRight, 0, MonsterScaleAdjust, false, 0, true, false, false, false, localplayer);
                AssignItemButton.SetButtonText(true, SEngine.Localization.Localization.GetText( 1305 ), SEngine.Localization.Localization.GetText( 1306 ));
                AssignItemButton.DrawRect.Width = 31;

                AssignItemButton.FlashingText = true;

                AssignItemButton.scale = scale * SEngine.Sengine.UltraWideSreenDownardsMultiplier;
                DefaultButtonScale = AssignItemButton.scale;
                DefaultTextScale = AssignItemButton.ButtonText.scale;
            }
            else
            {
                SkipButton = true;
            }

            // Rebuilt on every call at the same place as the assign button; its base scales
            // overwrite the shared defaults that UpdateSize applies to both buttons.
            SellButton = new FramedButton(ButtonResult.AssignItem, new Vector2(Game1.ReferenceScreenRes.X * 0.4f, 480), LeftToRight, 0, MonsterScaleAdjust, false, 0, true, false, false, false, localplayer);
            SellButton.SetButtonText(true, "Sell", "For 250");
            SellButton.DrawRect.Width = 31;

            SellButton.FlashingText = true;

            SellButton.scale = scale * SEngine.Sengine.UltraWideSreenDownardsMultiplier;
            DefaultButtonScale = SellButton.scale;
            DefaultTextScale = SellButton.ButtonText.scale;

        }
        internal static bool UpdateNewItemButton(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2 Offset, out bool PressedSell)
        {
            bool Pressed = false;
            PressedSell = false;
            if (!SkipButton && AssignItemButton != null)
            {
                if (scale > 0)
                {
                    Pressed = AssignItemButton.UpdateButton(MultiTouchTapArray, DeltaTime, Offset);
                }
                if(scale != TargetScale) { UpdateSize(DeltaTime);  }
            }

            // The sell button is live only when the player's slot holds an unlocked item and the
            // grid has a selection; TargetScale is then forced to 1 and the size is stepped every
            // frame.
            if (CharacterSelect.SelectedItemInPlayerSlotIsEmptyOrLocked == false && ItemSelect_ffNewItem.NoItemSelectedOnGrid == false)
            {
                TargetScale = 1;
                if (SellButton != null)
                {
                    if (scale > 0)
                    {
                        PressedSell = SellButton.UpdateButton(MultiTouchTapArray, DeltaTime, Offset);
                    }

                    UpdateSize(DeltaTime);
                }
            }

            return Pressed;
        }

        /// <summary>
        /// Moves scale toward TargetScale at 9 per second, clamped to 0..1. At 60 frames per second
        /// a step is about 0.15, so from 0 the scale reads 0.9 after six frames and is clamped to
        /// exactly 1 on the seventh, which lets the equality check in UpdateNewItemButton stop
        /// calling this.
        /// </summary>
        private static void UpdateSize(float DeltaTime)
        {
            if (scale < TargetScale)
            {
                scale += DeltaTime * 9;
            }
            else if (scale > TargetScale)
            {
                scale -= DeltaTime * 9;
            }
            scale = MathHelper.Clamp(scale, 0, 1);

            if (scale == 0 && ScaleBackUpAfter && TargetScale == 0)
            {
                TargetScale = 1;
            }
            if (AssignItemButton != null)
            {
                AssignItemButton.scale = scale * DefaultButtonScale;
                AssignItemButton.ButtonText.scale = scale * DefaultTextScale;
            }
            if (SellButton != null)
            {
                SellButton.scale = scale * DefaultButtonScale;
                SellButton.ButtonText.scale = scale * DefaultTextScale;
            }
        }
        internal static void DrawNewItemButton(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D SpriteSheet, Vector2 Offset)
        {
            bool SkipSell = false;
            if (!SkipButton && scale > 0 && AssignItemButton != null)
            {
                SkipSell = true;
                AssignItemButton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offset, 1);
            }
            if (CharacterSelect.SelectedItemInPlayerSlotIsEmptyOrLocked == false && ItemSelect_ffNewItem.NoItemSelectedOnGrid == false)
            {
                if (SellButton != null)
                {
                    {
                        SellButton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offset, 1);
                        // Once the sell button is drawn, SkipButton is set, so from then on the
                        // assign button is neither updated nor drawn until SetUpAssignButton runs
                        // again.
                        if (SkipButton == false) { SkipButton = true; }
                    }
                }
            }
        }
    }
}
