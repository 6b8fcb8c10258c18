/*
 * Wraps one FramedButton used to trade in a sticker set, set up in one of two ways. With
 * CreateSingle, the button is green, has a fixed layout and slides along x by a float lerp.
 * UpdateSingle moves the lerp forward, tests the button at the lerp's x, and on a press starts the
 * slide back and plays a navigation sound. Without CreateSingle there is no lerper, and
 * UpdateTradeInSetButton places the button each call from a parent position mapped through the
 * game's world offset and scale. DrawTradeInButton draws at the stored Position plus the lerp
 * value when a lerper exists.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using PixelDice;

namespace PixelDice.StickerCollectionScreen
{
    class SetTradeButton
    {
        FramedButton TradeInButton;
        Vector2 Position;
        /// <summary>
        /// Created only when CreateSingle is true and null otherwise, so LerpOff and UpdateSingle
        /// need a single-mode instance, and drawing checks for null.
        /// </summary>
        LerpHandler_Float lerper;

        /// <summary>
        /// Set by SetForLastTeir. When true, UpdateSingle does not play the navigation sound on a
        /// press.
        /// </summary>
        public bool LastTierButton = false;

        public SetTradeButton(Player localplayer, bool CreateSingle = false)
        {

            if (CreateSingle)
            {
                TradeInButton = new FramedButton(ButtonResult.GoBack, new Vector2(924, 700), false, 0,
                    DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, false, 0, false, false, false, false, localplayer);

                lerper = new LerpHandler_Float();
                // Sets the slide from 0 to 512. LerpOff later runs 512 back to 0 with the same
                // last argument, and Value is used as the button's x offset.
                lerper.SetLerp(true, 0f, 512f, 3f);

                TradeInButton.SetButtonText(false, SEngine.Localization.Localization.GetText(2009), " ");
                TradeInButton.SetToAlternateButtonSize(2);
                TradeInButton.scale = DiceBuilder_FramedButtons.Buttonscales;
                TradeInButton.SetButtonType(false);

                TradeInButton.SetToGreen();
            }
            else
            {
                // Starts at Vector2.Zero. The real position comes from UpdateTradeInSetButton on
                // each call.
                TradeInButton = new FramedButton(ButtonResult.OK, Vector2.Zero, false, 0, 3.0f, false, 0, true, false, false, false, localplayer);

                TradeInButton.SetButtonText(false, SEngine.Localization.Localization.GetText(2009), " ");
                TradeInButton.scale = 4f;
                TradeInButton.SetToGreen();

                TradeInButton.DrawRect.Width = 30;
                TradeInButton.ButtonText.scale = 4f;
            }

        }

        public void SetForLastTeir()
        {
            LastTierButton = true;
            // Replaces the localized label with a fixed marker for the final tier.
            TradeInButton.SetButtonText(false, "++++", "");
        }

        public void LerpOff()
        {
            lerper.SetLerp(false, 512f, 0f, 3f);
        }

        public void UpdateTradeInSetButton(bool SetComplete, Vector2[] MultiTouchTapArray, float DeltaTime, Vector2 PositionOfParent)
        {
            // The (-8, 2) nudge is added before translation, so it scales with the world. A parent
            // at (100, 50) becomes (92, 52) and is then mapped to screen space.
            PositionOfParent += new Vector2(-8, 2);
            Position = Game1.TranslateLocationToWorldOffsetandScale(PositionOfParent);
            // Half the world scale Z, so at Z = 2 the button and its text both draw at scale 1.
            TradeInButton.scale = 0.5f * Game1.WorldOriginandScale.Z;
            TradeInButton.ButtonText.scale = 0.5f * Game1.WorldOriginandScale.Z;
            TradeInButton.UpdateButton(MultiTouchTapArray, DeltaTime, Position);

            
        }

        public bool UpdateSingle(Vector2[] MultiTouchTapArray, float DeltaTime)
        {
            // The lerp moves first, so the hit test below uses this frame's slide value.
            lerper.UpdateLerpHandler(DeltaTime);

            // The hit test runs at (lerper.Value, 0), not at Position.
            bool buttonactivated = TradeInButton.UpdateButton(MultiTouchTapArray, DeltaTime, new Vector2(lerper.Value, 0f));

            if(buttonactivated)
            {
                // Starts the slide back on the same frame as the press.
                LerpOff();

                if (!LastTierButton)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);
                }
            }

            return buttonactivated;
        }

        public void DrawTradeInButton(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            // The null check covers non-single buttons, which draw at Position alone.
            TradeInButton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Position + new Vector2(lerper != null ? lerper.Value : 0f, 0f), 1f);
        }
    }
}
