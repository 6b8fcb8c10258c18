/*
 * Wraps a single green, golden-flashing, two-line framed button that is the entry point to the
 * bargain offer. Update and draw apply the same horizontal shift so the tap area matches what is
 * drawn.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine;
using SEngine.Localization;

namespace PixelDice.FirstTimeBuyer_bargains
{
    internal class FirstTimeBuyer_BuyButton
    {
        FramedButton framedbutton;

        public FirstTimeBuyer_BuyButton(Player localplayer)
        {
            framedbutton = new FramedButton(ButtonResult.PurchaseScreen_Cancel, new Vector2(Game1.ReferenceScreenRes.X * 0.8f, 690), false, 0, 1, false, 0, false, false, false, false, localplayer);
            framedbutton.SetButtonText(true, Localization.GetText(1480), Localization.GetText(1481));
            framedbutton.SetToGreen();
            framedbutton.GoldenFlashingText = true;
            framedbutton.scale = 5;
            framedbutton.DrawRect.Width = 40;
        }

        public bool UpdateFirstTimeBuyer_BuyButton(Vector2[] MultiTouchTapArray, Vector2 Offset, float DeltaTime, LerpHandler_Float lateralkerper)
        {
            // Offset is a struct copy, so the caller's vector is untouched. Beyond -1024 the
            // button follows the shared lerp: a value of -1536 adds -512 to X. At or above -1024
            // no shift is applied.
            if (lateralkerper.Value < -1024)
            {
                Offset.X += lateralkerper.Value + 1024;
            }

            bool ToggleShapeMenuActivation = framedbutton.UpdateButton(MultiTouchTapArray, DeltaTime, Offset);


            return ToggleShapeMenuActivation;
        }

        public void DrawFirstTimeBuyer_BuyButton(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset, LerpHandler_Float lateralkerper)
        {
            // Same shift as in the update, keeping the drawn position equal to the tested one.
            if (lateralkerper.Value < -1024)
            {
                Offset.X += lateralkerper.Value + 1024;
            }

            framedbutton.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont, SpriteSheet, pointspritebatchtoplayer, Offset, Sengine.UltraWideSreenDownardsMultiplier);
        }
    }

}
