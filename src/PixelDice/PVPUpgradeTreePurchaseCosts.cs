/*
 * Prices an upgrade-tree entry from its index alone: 500 for each full group of four entries, with
 * a minimum of 500.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.PVP_UpgradeTree;
using SEngine;

namespace PixelDice
{
    class PVPUpgradeTreePurchaseCosts
    {
        internal static int GetPriceForPurchase(int EntryIndex, UpgradeTree_EntryState status)
        {
            int TheSummedMoneyValue = 0;
            {
                // Integer division works in whole groups of four. For example, index 7 gives 8/4 =
                // 2, so 1000, while index 2 gives 3/4 = 0, which is then raised to 500.
                TheSummedMoneyValue = (EntryIndex + 1) / 4 * 500;

               TheSummedMoneyValue = Math.Max(500, TheSummedMoneyValue);
            }
            return TheSummedMoneyValue;
        }

    }
}
