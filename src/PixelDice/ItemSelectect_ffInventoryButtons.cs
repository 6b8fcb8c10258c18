/*
 * Builds the button row for the inventory item panel: one assign button when the slot is shown
 * empty, otherwise one discard button. Each update returns whether a button was pressed. Through
 * the out parameter it also gives the ButtonResult that button carries, so the caller can act on
 * assign or discard without holding the buttons.
 */
using SEngine;
using SEngine.Localization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    internal class ItemSelectect_ffInventoryButtons
    {
        FramedButton[] buttons;
        bool ShowingEmpty;
        internal static float AssignItemTargetScale;

        public ItemSelectect_ffInventoryButtons(bool _ShowingEmpty, Player localplayer, int ItemSelectedOnGrid)
        {
            ShowingEmpty = _ShowingEmpty;

            if (ShowingEmpty)
            {
                buttons = new FramedButton[1];
            }
            else
            {
                buttons = new FramedButton[1];
            }

            float Buttonscaleconstrictor;
            float PedometreBtnscale;
            PedometreBtnscale = DiceBuilder_FramedButtons.Buttonscales * 1.3f;
            Buttonscaleconstrictor = 1f;

            // Assign sits at 75% of the reference width and discard at 60%. Both are at Y 480,
            // with width 31 and flashing text.
            if (ShowingEmpty)
            {
                buttons[0] = new FramedButton(ButtonResult.AssignItem, new Vector2(Game1.ReferenceScreenRes.X * 0.75f, 480f), false, 0, Buttonscaleconstrictor, false, 0, true, false, false, false, localplayer);
                buttons[0].SetButtonText(true, Localization.GetText(1305), Localization.GetText(1306));
                buttons[0].DrawRect.Width = 31;
                buttons[0].FlashingText = true;
            }
            else
            {
                buttons[0] = new FramedButton(ButtonResult.DiscardItem, new Vector2((Game1.ReferenceScreenRes.X)* 0.6f, 480f), false, 0, Buttonscaleconstrictor, false, 0, true, false, false, false, localplayer);
                buttons[0].SetButtonText(true, Localization.GetText(628), Localization.GetText(629));
                buttons[0].DrawRect.Width = 31;
                buttons[0].FlashingText = true;
            }

            // The scale is 1.3 times the dice builder button scale, reduced by the screen ratio's
            // Y factor; for example, a base of 1 with a factor of 0.8 gives 1.04.
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].scale = PedometreBtnscale * Game1.ScreenRationReductionMultiplier.Y;
            }

        }
        public bool UpdateInventoryButtons(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2 Offset, out ButtonResult btnresult)
        {
            bool UpdateIsPressed;
            UpdateIsPressed = false;
            btnresult = ButtonResult.None;

            // Once a button reports a press the rest are skipped, so the first pressed button wins
            // and supplies btnresult. With no press, the result stays None.
            for (int i = 0; i < buttons.Length; i++)
            {
                if (UpdateIsPressed == false)
                {
                    UpdateIsPressed = buttons[i].UpdateButton(MultiTouchTapArray, DeltaTime, Offset);

                    if (UpdateIsPressed == true)
                    {
                        btnresult = buttons[i].buttonresult;
                    }

                }
            }

            return UpdateIsPressed;
        }
        public void DrawInventoryButtons(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D SpriteSheet, Vector2 Offset)
        {
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offset, 1f);
            }
        }
    }
}
