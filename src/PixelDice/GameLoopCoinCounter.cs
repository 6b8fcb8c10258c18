/*
 * Shows a coin total on the HUD that fades in and counts up. SetUpGameCoins must run first: it
 * records the player's starting coins, creates the NumberLerp and sets up the animated coin
 * sprite. AddCoins feeds each gain into the lerp and fades the display in. UpdateGameCoins
 * advances the lerp, the colours and the coin animation, and fades the display out two seconds
 * after the last gain. DrawGameCoins places the coin and the running total for the PVP, shop-item
 * and treasure-room layouts.
 */
using SEngine;
using SEngine.Localization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine.Lerp;

namespace PixelDice
{
    class GameLoopCoinCounter : GameObject
    {
        public NumberLerp numlerper;

        private int CoinsAtStart;
        private int CoinsColected;
        public float DisplayTimer;
        private Coins coin;
        public float MicroTimerForLevelEnd;

        public void SetUpGameCoins(Player localplayer)
        {
            PVP_GameManager.TrophyDIceEarnedRatherThanTaken = false;
            CoinsAtStart = localplayer.Coins;
            DisplayTimer = 0;
            CoinsColected = 0;
            numlerper = new NumberLerp();
            // The lerp starts at the coins already held, so the drawn number counts up from the
            // player's existing total rather than from zero.
            numlerper.SetBasicNumberAndTarget(CoinsAtStart, 0.3f);

            coin = new Coins(1000);
            coin.SetUpStaticCoin();
            coin.scale = 2.5f;
            coin.SetDrawOriginToCentre();
            coin.vLocation = new Vector2(55, 172);

            coin.bActive = true;
        }

        public void AddCoins(int Number)
        {
            // A zero gain is ignored, so it neither restarts the two-second display timer nor
            // triggers a fresh fade-in.
            if (Number != 0)
            {
                DisplayTimer = 2;
                numlerper.AddOrRemoveValue(Number);
                CoinsColected += Number;

                SetAlpha(true, 0.2f, 0, 1);
                // This timer only counts down in UpdateGameCoins once the lerp has reached its
                // target, so it stays positive for about one second after the total stops moving.
                MicroTimerForLevelEnd = 1;

            }
        }

        public void HideOnNewDUngeonStart()
        {
            SetAlpha(false, 0, 0, 0);
        }

        public void UpdateGameCoins(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer)
        {
            // The level-end timer is held while the number is still moving. For example, after
            // AddCoins sets it to 1, it reaches zero one second after the lerp settles.
            if (numlerper.CurrentTargetValue_DoNotDraw == numlerper.CurrentTransitioningValue)
            {
                MicroTimerForLevelEnd -= DeltaTime;
            }

            UpdateColours(DeltaTime);
            numlerper.UpdateNumberLerp(DeltaTime);
            DisplayTimer -= DeltaTime;
            // The fTargetAlpha check starts the fade-out once, instead of restarting it on every
            // frame after the timer has run out.
            if (DisplayTimer < 0 && fTargetAlpha != 0)
            {
                SetAlpha(true, 0.5f, 1, 0);
            }



            coin.UpdateCoinAnimation(DeltaTime);
        }

        public void DrawGameCoins(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            if (fAlpha > 0)
            {
                // The coin position is rebuilt from a fixed base each frame because every
                // adjustment below is relative and would otherwise pile up from frame to frame.
                coin.vLocation = new Vector2(57, 172);
                float yup = 145;
                float xup = 80;
                // The PVP layout takes priority over the shop-item offset. Both push the coin and
                // the text down, PVP by 80 and shop items by 65, and PVP also moves the coin 20
                // left and the text x to 55.
                if (Game1.PVP_Active)
                {
                    yup += 80;
                    coin.vLocation.Y += 80;
                    coin.vLocation.X -= 20;
                    xup = 55;
                }
                else if (ShopInventoryStatus.NumberOfItemsActiveForCoinPosition > 0)
                {
                    yup += 65;
                    coin.vLocation.Y += 65;
                }

                coin.vLocation.X *= Sengine.ScreenRationReductionMultiplier.Y;
                // X positions are scaled by the reduction multiplier. Y gets 10 times the upward
                // multiplier added and then 10 taken away, so at a multiplier of 1 it is unchanged
                // and at 1.5 it moves down by 5.
                coin.vLocation.Y += 10 * Sengine.ScreenRatioUpwardsMultiplier.Y;
                
                coin.vLocation.Y -= 10;
                xup *= Sengine.ScreenRationReductionMultiplier.Y;


                if (Game1.IsTreassureRoomForHUD)
                {
                    coin.vLocation.Y -= 50;
                    yup -= 50;
                }

                coin.fAlpha = fAlpha;
                coin.DrawCoins(pointspritebatchtoplayer,
                    SpriteSheet, true);
                // The label is a localized prefix followed by the lerp's current value truncated
                // to an int, so the number visibly ticks toward the target.
                TextFunctions.DrawTextWithDropShadow(
                    Localization.GetText(1560) + (int)numlerper.CurrentTransitioningValue, 3
                      , new Vector2(xup
                        , yup), Color.Goldenrod, fAlpha, GameFont, pointspritebatchtoplayer, Game1.ReferenceScreenRes, true, false);
            }



        }
    }
}
