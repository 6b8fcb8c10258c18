/*
 * Rolls 0–499 once to pick a sticker spin bonus. It reports the kind through btn and the two flags
 * and returns the amount. Roll 0 gives 3 uncut dice, 1–2 gives 2, and 3–5 gives 1. 6–149 gives one
 * PheonixUp, 150–151 gives 2, and 152–153 gives 3. 154 and above gives coins.
 */
namespace PixelDice
{
    class GameBalancing_StickerSpinBonuses
    {
        internal static int GetStickerBonus(out ShopButtonType btn, out bool IsUncutDice, out bool IsCoins)
        {
            // Each branch sets only its own flag or button, so the other outputs keep these
            // defaults.
            btn = ShopButtonType.None;
            int Amount = 1;
            IsUncutDice = false;
            IsCoins = false;
            int Roll = Game1.Rnd.Next(0, 500);

            if (Roll == 0)
            {
                IsUncutDice = true;
                Amount = 3;
            }
            else if(Roll <3)
            {
                IsUncutDice = true;
                Amount = 2;
            }
            else if (Roll < 6)
            {
                IsUncutDice = true;
                Amount = 1;
            }
            else if (Roll < 150)
            {
                btn = ShopButtonType.PheonixUp;
                Amount = 1;
            }
            else if (Roll < 152)
            {
                btn = ShopButtonType.PheonixUp;
                Amount = 2;
            }
            else if (Roll < 154)
            {
                btn = ShopButtonType.PheonixUp;
                Amount = 3;
            }
            else if (Roll < 150)
            {
                IsCoins = true;

                Amount =Game1.Rnd.Next(400, 1000);
            }
            else
            {
                IsCoins = true;

                // Random.Next excludes the upper bound, so the coin amount runs from 20 to 399.
                Amount = Game1.Rnd.Next(20, 400);
            }


            return Amount;
        }


    }


}
