/*
 * Keeps a list of equipped item icon buttons and lays them out for three screens. On the shop
 * screen the row starts at ObjectOrigin with 60-unit spacing. On the post-battle results screen,
 * XP items sit at 25-unit steps. In game, they sit on a row at y 140 for the banner.
 * SetUpNewInventoryStatus and SetPositionandScaleForResultsScreen each replace the list, so one of
 * them must run before any other method touches it. NumberOfItemsActiveForCoinPosition is static
 * and holds the count from the last in-game layout for use elsewhere.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine.Localization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PixelDice
{
    class ShopInventoryStatus
    {
        List<Shop_ItemIconButton> inventoryitems;
        bool PheonixAdded;

        /// <summary>
        /// Set only by SetPositionsAndScalesForIngame, where it ends equal to the number of items
        /// laid out.
        /// </summary>
        static internal int NumberOfItemsActiveForCoinPosition = 0;

        private Vector2 ObjectOrigin = new Vector2(150, 700);

        /// <summary>
        /// A stored Phoenix count above zero sets PheonixAdded, but the AddItemToList call returns
        /// straight away for PheonixUp, so the list still starts empty.
        /// </summary>
        public void SetUpNewInventoryStatus(Player localplayer)
        {
            PheonixAdded = false;

            inventoryitems = new List<Shop_ItemIconButton>();

            if (Player.ShopItems_PhoenixUpItemsStored > 0)
            {
                AddItemToList(ShopButtonType.PheonixUp, localplayer);
                PheonixAdded = true;
            }
        }

        /// <summary>
        /// PheonixUp, MonsterCatcherUpgrade and PheonixUp_Upgrade are skipped; every other type
        /// becomes an equipped icon appended to the row.
        /// </summary>
        public void AddItemToList(ShopButtonType itemtype, Player localplayer)
        {
            if (itemtype == ShopButtonType.PheonixUp)
            {
                return;
            }

            if (itemtype == ShopButtonType.MonsterCatcherUpgrade ||
                itemtype == ShopButtonType.PheonixUp_Upgrade)
            {
                return;
            }

            // Each icon sits 60 units right of the one before it, so the third item, with Count 2,
            // lands at (270, 700).
            Vector2 offset = new Vector2(60 * inventoryitems.Count, 0);

            Shop_ItemIconButton tempbutton = new Shop_ItemIconButton();
            tempbutton.SetUpShopIconButton(itemtype, ObjectOrigin + offset, localplayer);
            tempbutton.setTapWidthScaled(0.7f);
            tempbutton.buttonStatus = ShopButtonStatus.Equipped;

            inventoryitems.Add(tempbutton);
        }

        /// <summary>
        /// Each icon is updated with a zero offset, so taps are matched at the positions set when
        /// the icon was added.
        /// </summary>
        public void UpdateItemList(float DeltaTime, Vector2[] MultiTouchTapArray)
        {
            foreach (Shop_ItemIconButton itembutton in inventoryitems)
            {
                itembutton.UpdateShopIconButton(MultiTouchTapArray, Vector2.Zero, DeltaTime, false);
            }
        }

        //used for post-battle results screen
        public void SetPositionandScaleForResultsScreen(Player localplayer)
        {
            // Discards the shop row and rebuilds it with XP items only; i advances only for items
            // actually added, so icons pack left with no gaps at 0, 25 and 50.
            inventoryitems = new List<Shop_ItemIconButton>();

            int i = 0;
            float scale = 1;

            // Level 1 gives the small boost, 2 the medium and 3 or more the large; 0 or below adds
            // no XP icon.
            if (Player.ShopItems_CurrentXPMultiplierItemLevel > 0)
            {
                ShopButtonType tempshopbutton = ShopButtonType.XPBoostSmall;

                if (Player.ShopItems_CurrentXPMultiplierItemLevel == 2)
                {
                    tempshopbutton = ShopButtonType.XPBoostMedium;
                }

                if (Player.ShopItems_CurrentXPMultiplierItemLevel >= 3)
                {
                    tempshopbutton = ShopButtonType.XPBoostLarge;
                }

                Shop_ItemIconButton tempbutton = new Shop_ItemIconButton();
                tempbutton.scale = scale;
                tempbutton.SetUpShopIconButton(tempshopbutton, new Vector2(i * 25, 0), localplayer);
                tempbutton.buttonStatus = ShopButtonStatus.Equipped;

                inventoryitems.Add(tempbutton);
                i++;
            }

            if (Player.ShopItems_XPFocusActive)
            {
                Shop_ItemIconButton tempbutton = new Shop_ItemIconButton();
                tempbutton.scale = scale;
                tempbutton.SetUpShopIconButton(ShopButtonType.XPFocus, new Vector2(i * 25, 0), localplayer);
                tempbutton.buttonStatus = ShopButtonStatus.Equipped;

                inventoryitems.Add(tempbutton);
                i++;
            }

            if (Player.ShopItems_XPShieldActive)
            {
                Shop_ItemIconButton tempbutton = new Shop_ItemIconButton();
                tempbutton.scale = scale;
                tempbutton.SetUpShopIconButton(ShopButtonType.XPShield, new Vector2(i * 25, 0), localplayer);
                tempbutton.buttonStatus = ShopButtonStatus.Equipped;

                inventoryitems.Add(tempbutton);
                i++;
            }

        }

        /// <summary>
        /// Focus and shield icons are drawn only when their flags allow it; scale is set to 2 on
        /// the item itself and stays that way after the call.
        /// </summary>
        public void DrawItemsOnXPUp(Vector2 Offset, SpriteBatch pointspritebatch, Texture2D SpriteSheet, float AlphaOverride, bool DrawFocus, bool DrawXPShield)
        {
            foreach (Shop_ItemIconButton item in inventoryitems)
            {
                //disable levelselectshopboost from using focus

                if (item.ButtonType != ShopButtonType.XPFocus || DrawFocus)
                {
                    if (item.ButtonType != ShopButtonType.XPShield || DrawXPShield)
                    {
                        item.scale = 2;
                        item.DrawShopIconButton(pointspritebatch, SpriteSheet, Offset, 0.7f, false, AlphaOverride, false);
                    }
                }
            }
        }

        // deal with oldsaves
        public void CheckAddPhoenixToInGameItems(out bool ListHasMonsterCatcherLocked, Player localplayer)
        {
            bool AddPhoenix = true;
            ListHasMonsterCatcherLocked = false;

            foreach (Shop_ItemIconButton item in inventoryitems)
            {
                if (item.ButtonType == ShopButtonType.PheonixUp)
                {
                    AddPhoenix = false;
                }

                if (item.ButtonType == ShopButtonType.MonsterCatcherLocked)
                {
                    ListHasMonsterCatcherLocked = true;
                }
            }

            if (AddPhoenix)
            {
                if (Player.CompletedLevelsPerArea[0] > 0)
                {
                    Shop_ItemIconButton tempbutton = new Shop_ItemIconButton();
                    // Placed with the same 60-unit spacing as AddItemToList, but its tap width is
                    // not narrowed.
                    tempbutton.SetUpShopIconButton(ShopButtonType.PheonixUp, ObjectOrigin + new Vector2(60 * inventoryitems.Count, 0), localplayer);
                    tempbutton.buttonStatus = ShopButtonStatus.Equipped;

                    inventoryitems.Add(tempbutton);
                }
            }

        }

        /// <summary>
        /// Moves every icon onto the in-game row; three items land at x 35, 60 and 85, all at y
        /// 140. No scale is changed here.
        /// </summary>
        public void SetPositionsAndScalesForIngame()
        {
            NumberOfItemsActiveForCoinPosition = 0;
            float xstart = 35;
            float xinnerdistance = 25f;
            int numberneeded = 0;

            foreach (Shop_ItemIconButton item in inventoryitems)
            {
                item.vLocation.Y = 140;
                item.vLocation.X = xstart + xinnerdistance * (numberneeded);
                numberneeded++;
                NumberOfItemsActiveForCoinPosition++;
            }
        }

        /// <summary>
        /// Every locked catcher becomes a live one, with its draw rect swapped to match.
        /// </summary>
        public void UpgradeLockedCatcher_to_LiveCatcher()
        {
            foreach (Shop_ItemIconButton item in inventoryitems)
            {
                if (item.ButtonType == ShopButtonType.MonsterCatcherLocked)
                {
                    item.ButtonType = ShopButtonType.MonsterCatcher;
                    item.DrawRect = Shop_ItemIconButton.GetItemRect(ShopButtonType.MonsterCatcher);
                }
            }
        }

        public void DrawItemListForBanner(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset, SpriteFont GameFont, bool TreasureRoomActiveNow)
        {
            foreach (Shop_ItemIconButton item in inventoryitems)
            {
                item.scale = 2;
                bool OkToDraw = true;

                // These checks share one else-if chain with the draw calls, so any item that is
                // hidden here is skipped entirely. During a story room every icon is hidden, while
                // a boss or treasure room hides only the locked catcher.
                if (Game1.BossActiveNow && item.ButtonType == ShopButtonType.MonsterCatcherLocked)
                {
                    OkToDraw = false;
                }
                else if (Game1.StoryRoomActiveNow)
                {
                    OkToDraw = false;
                }
                else if (TreasureRoomActiveNow && item.ButtonType == ShopButtonType.MonsterCatcherLocked)
                {
                    OkToDraw = false;
                }
                else
                if (item.ButtonType == ShopButtonType.MonsterCatcher)
                {
                    // Catcher, Phoenix and locked-catcher icons pass true where the other types
                    // pass false.
                    item.DrawShopIconButton(pointspritebatch, SpriteSheet, Offset, 0.7f, true, 1, false);
                }
                else if (item.ButtonType == ShopButtonType.PheonixUp || item.ButtonType == ShopButtonType.MonsterCatcherLocked)
                {
                    item.DrawShopIconButton(pointspritebatch, SpriteSheet, Offset, 0.7f, true, 1, false);
                }
                else
                {
                    item.DrawShopIconButton(pointspritebatch, SpriteSheet, Offset, 0.7f, false, 1, false);
                }

                // Count labels are outside the chain, so they still appear when their icon was
                // hidden; at upgrade level 0 the catcher shows "+1".
                if (item.ButtonType == ShopButtonType.MonsterCatcher)
                {
                    TextFunctions.DrawJustifiedText("+" + (Player.ShopItems_MonsterCatcher_UpgradeLevelLevel + 1), 2, item.vLocation + new Vector2(0, 30) + Offset, Color.White, 1, GameFont, pointspritebatch, true, true);
                }

                if (item.ButtonType == ShopButtonType.PheonixUp)
                {
                    TextFunctions.DrawJustifiedText("+" + Player.ShopItems_PhoenixUpItemsStored, 2, item.vLocation + new Vector2(0, 30) + Offset, Color.White, 1, GameFont, pointspritebatch, true, true);
                }

                if (item.ButtonType == ShopButtonType.MonsterCatcherLocked && OkToDraw)
                {
                    // The warning mark pulses with the shared flashing red value and is drawn only
                    // when the locked catcher itself is shown.
                    TextFunctions.DrawJustifiedText("!", 2.5f, item.vLocation + new Vector2(1, 28) + Offset, Color.Yellow, 1 * CharacterSelect.SlowerFlashingForSelect.fRed, GameFont, pointspritebatch, false, true);

                }

            }
        }

        public void DrawItemList(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset, SpriteFont GameFont)
        {
            // The heading text appears only when at least one item is equipped.
            if (inventoryitems.Count > 0)
            {
                TextFunctions.DrawTextWithDropShadow(Localization.GetText(1944), 3, new Vector2(20, 690) + Offset, Color.White, 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes, false, false);
            }

            foreach (Shop_ItemIconButton item in inventoryitems)
            {
                // Icons draw 20 units right of the offset, while the Phoenix count is placed 20
                // left of the icon's own location.
                item.DrawShopIconButton(pointspritebatch, SpriteSheet, Offset + new Vector2(20, 0), 0.7f, false, 1, false);

                if (item.ButtonType == ShopButtonType.PheonixUp)
                {
                    TextFunctions.DrawTextWithDropShadow("" + Player.ShopItems_PhoenixUpItemsStored, 3, item.vLocation + new Vector2(-20, 0) + Offset, Color.White, 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);
                }
            }
        }
    }
}
