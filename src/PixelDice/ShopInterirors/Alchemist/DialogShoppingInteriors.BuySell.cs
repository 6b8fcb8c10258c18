/*
 * Pairs a Buy button with a back button for the alchemist dialog. The constructor colours Buy
 * green or red by comparing the player's uncut dice with Cost and stores the result in CanAfford.
 * The update method reports both presses each frame through out parameters, and the draw method
 * can hide Buy.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.ShopInterirors.Alchemist
{
    class BuySellButtons
    {
        FramedButton Buy;
        BackOKButton back;

        /// <summary>
        /// Set only in the constructor, so it reflects the dice count at creation and is not
        /// refreshed later.
        /// </summary>
        public bool CanAfford = false;

        public BuySellButtons(int Cost, Player localplayer)
        {

            back = new BackOKButton(localplayer);
            Buy = new FramedButton(ButtonResult.Buy, new Vector2(512.0f, 300.0f), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, false, 0, false, false, false, false, localplayer);

            Buy.scale = DiceBuilder_FramedButtons.Buttonscales;

            // At Cost 2, exactly 2 uncut dice is enough; 1 gives a red button and CanAfford false.
            if (localplayer.stats.GetUncutDice() >= Cost)
            {
                Buy.SetToGreen();
                CanAfford = true;
            }
            else
            {
                Buy.SetToRed();
                CanAfford = false;
            }
        }

        public void UpdateBuySellButtons(Player localplayer, Vector2[] MultiTouchTapArray, float DeltaTime, out bool Back, out bool PressedBuy)
        {
            Back = back.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);
            PressedBuy = Buy.UpdateButton(MultiTouchTapArray, DeltaTime, Vector2.Zero);
        }

        public void DrawBuySellButtons(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset, bool BlockBuy)
        {
            back.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, Offset);
            if (BlockBuy == false)
            {
                Buy.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont, SpriteSheet, pointspritebatchtoplayer, Offset, SEngine.Sengine.UltraWideSreenDownardsMultiplier);
            }
        }
    }
}
