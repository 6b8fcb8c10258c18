/*
 * Shows the details for one selected tree entry and handles buying it. The constructor fixes the
 * price and whether the player can afford it. Each update passes taps to the description and the
 * purchase buttons. On a confirmed, affordable purchase it applies the upgrade, deducts the coins,
 * saves the player and returns true. Drawing shifts the buttons by the cost display's animated
 * value and shows the price only for entries in the plain Locked state.
 */
namespace PixelDice.PVP_UpgradeTree
{
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;

    class UpgradeInformationTab
    {
        UpgradeInfoDescription infodescription;
        UpgradeTreePurchaseButtons buybuttons;
        CostDisplay costdisplay;

        int Cost;

        bool IAPOverlayHasBeenACtivated;

        bool DisplayCost;

        public UpgradeInformationTab(UpgradeTreeEntry _treeentry, SpriteFont GameFont, Player localplayer)
        {
            // Only the plain Locked state, meaning the next tier ready to buy, shows a price; the
            // other locked variants leave DisplayCost false.
            if (_treeentry.status == UpgradeTree_EntryState.Locked)
            {
                DisplayCost = true;
            }

            // The price is worked out once per tab, so it tracks the entry's index and state at
            // selection time.
            Cost = PVPUpgradeTreePurchaseCosts.GetPriceForPurchase(_treeentry.EntryIndex, _treeentry.status);
            infodescription = new UpgradeInfoDescription(_treeentry, GameFont);
            // Affordability is captured here; for example, with 90 coins and a cost of 100 the
            // buttons are created with false, and later coin changes do not update it within this
            // tab.
            buybuttons = new UpgradeTreePurchaseButtons(localplayer.Coins >= Cost, _treeentry, localplayer);
            costdisplay = new CostDisplay(Cost);

            IAPOverlayHasBeenACtivated = false;
        }

        public bool UpdateInformationTab(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, SpriteFont GameFont)
        {
            bool BackOff = false;
            this.infodescription.updateInfoDescription(DeltaTime, MultiTouchTapArray, localplayer);

            if (buybuttons.UpdatePurchaseButtons(MultiTouchTapArray, DeltaTime, localplayer, GameFont))
            {
                // A button press alone is not enough; CanBuy must also hold before anything is
                // charged.
                if (buybuttons.CanBuy)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
                    // The upgrade is applied and the coins deducted before saving to slot 0, so
                    // the save holds both changes.
                    this.infodescription.BuyUprade(localplayer, Cost);
                    localplayer.AddOrRemoveCoins(-Cost);
                    BackOff = true;

                    SaveLoad.SaveThisPlayer(localplayer, 0);
                }
            }

            this.costdisplay.UpdateCost(DeltaTime);
            return BackOff;
        }

        public void DrawInformationTab(SpriteBatch pointspritebatch, Texture2D HUDSheet, SpriteFont GameFont, Texture2D SpriteSheet, Vector2 HorizontalOffset, Player localplayer)
        {
            this.infodescription.DrawinfoDescription(pointspritebatch, GameFont, HUDSheet, HorizontalOffset);
            // The buttons slide horizontally with the cost display's lerper value, so they move in
            // step with its animation.
            this.buybuttons.DrawPurchaseButtons(pointspritebatch, SpriteSheet, GameFont, new Vector2(HorizontalOffset.X + costdisplay.lerper.Value, HorizontalOffset.Y));
            if (DisplayCost)
            {
                costdisplay.DrawCostDisplay(pointspritebatch, SpriteSheet, GameFont, HorizontalOffset);
            }
        }
    }
}
