/*
 * Shows a framed panel with an animated coin, the local player's coin total and a button, and
 * reports presses of that button. SetUpCoinViewer must run first, since updating and drawing use
 * the objects it builds. A static flag shared by all instances hides the button and blocks its
 * press.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using SEngine.Input;
using SEngine.Localization;

using SEngine;

namespace PixelDice
{
    class CoinViewer
    {
        FF_Frame ff_frame;

        Coins coin;

        FramedButton CoinsButton;
        
        /// <summary>
        /// Shared by all instances; while true, UpdateCoinViewer never reports a press and
        /// DrawCoinViewer skips the button. Each setup resets it to false.
        /// </summary>
        internal static bool DisableCoinAddForTutorial = false;

        public void SetUpCoinViewer(Player localplayer)
        {
            ff_frame = new FF_Frame(new Vector2(100, 45), new Vector2(Game1.ReferenceScreenRes.X - 190, 70), 1);

            coin = new Coins(2000);
            coin.StaticCoin = true;
            coin.bActive = true;
            coin.scale = 6 * Game1.ScreenRationReductionMultiplier.Y;
            coin.AnimationSpeed = 0.07f;
            coin.vLocation = new Vector2(300, 96);

            CoinsButton = new FramedButton(ButtonResult.OK, new Vector2(850, 45),
            false, 0, 1f, false, 0,  false, false, false, false, localplayer);
            CoinsButton.SetButtonText(false, SEngine.Localization.Localization.GetText(1420), "");
            CoinsButton.DrawRect.Width = 30;
            CoinsButton.scale = 3.2f;
            DisableCoinAddForTutorial = false;
        }

        /// <summary>
        /// The coin animation advances on every call; the result is true only for a button press
        /// while the tutorial flag is off.
        /// </summary>
        public bool UpdateCoinViewer(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, Vector2 Offset)
        {
            coin.UpdateCoins(DeltaTime, false, MultiTouchTapArray, localplayer);

            bool PressedAddCoin = false;

            // The (0, 35) shift matches the one used when drawing, so the tap area lines up with
            // the drawn button.
            PressedAddCoin = CoinsButton.UpdateButton(MultiTouchTapArray, DeltaTime, Offset + new Vector2(0, 35));

            if (DisableCoinAddForTutorial == true)
            {
                PressedAddCoin = false;
            }

            return PressedAddCoin;
        }

        public void DrawCoinViewer(SpriteBatch pointspritebatch, Vector2 Offset, Texture2D SpriteSheet, Player localplayer, SpriteFont GameFont, Texture2D HUDSheet)
        {
            ff_frame.DrawFF_Frame(pointspritebatch, HUDSheet, 1, Offset);
            coin.DrawCoins(pointspritebatch, SpriteSheet, true, Offset + new Vector2(0, 10));
          
            // The text sits at the coin's location plus (80, -30): with a zero Offset, (300, 96)
            // becomes (380, 66), to the right of and above the coin.
            TextFunctions.DrawTextWithDropShadow(SEngine.Localization.Localization.GetText(1419) + localplayer.Coins, 4 * SEngine.Sengine.ScreenRationReductionMultiplier.Y, coin.vLocation + Offset + new Vector2(80f, -30f),
           Color.White, 1f, GameFont, pointspritebatch, Game1.ReferenceScreenRes , false, false);

            if (DisableCoinAddForTutorial == false)
            {
                CoinsButton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offset + new Vector2(0, 35),
                SEngine.Sengine.UltraWideSreenDownardsMultiplier);
            }
        }   
    }
}
