/*
 * Runs an embedded premium purchase for an extra monster slot. The constructor enables reward
 * monster slot buying and prepares the purchase for the chosen hero. Each frame, the update
 * forwards input to the purchase and then polls two static flags. A set PlayerPurchasedMonsterSlot
 * adds one purchased slot to the selected hero, saves the player to slot 0 and rebuilds the
 * character grid. A set ForceReturnFromIAP makes the update return true once. Each flag is cleared
 * as it is consumed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.Database;
using SEngine;

namespace PixelDice
{
    class OverlayForBuyingMonsterSlotInDiceCustomizationScreen
    {
        InGamePremiumPurchase premiumpurchase;

        /// <summary>
        /// Static one-shot signals written outside this class; each is read and reset by
        /// UpdatePremiumMonsterSlotBuy.
        /// </summary>
        internal static bool ForceReturnFromIAP = false;
        internal static bool PlayerPurchasedMonsterSlot = false;

        public OverlayForBuyingMonsterSlotInDiceCustomizationScreen(Player localplayer, int SelectedPlayerIndex)
        {
            InGamePremiumPurchase.EnableBuyingRewardMonsterSlots();

            premiumpurchase = new InGamePremiumPurchase();
            premiumpurchase.SetUpInGamePremiumPurchase(localplayer, SelectedPlayerIndex);

        }

        public bool UpdatePremiumMonsterSlotBuy(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, SpriteFont GameFont, int SelectedLocalPlayerID, CharacterSelect characterselect)
        {
            bool loadsystem = false;
            premiumpurchase.UpdateInGamePremiumPurchase(DeltaTime, MultiTouchTapArray, localplayer, GameFont, SelectedLocalPlayerID, false);

            if (PlayerPurchasedMonsterSlot)
            {
                PlayerPurchasedMonsterSlot = false;
                localplayer.heroes[SelectedLocalPlayerID].PremiumMonsterSlotsPurchased += 1;
                SaveLoad.SaveThisPlayer(localplayer, 0);

                // After the slot count rises and is saved, the grid is rebuilt and every icon's
                // HotSelected flag is cleared before the swap buttons are cycled off.
                characterselect.SetUpCharacterSelectGrid(localplayer, ref SelectedLocalPlayerID, CharacterSelect.SelectedPetMonsterControllerID);

                for (int i = 0; i < characterselect.CharacterSelectGridIcons.Length; i++)
                {
                    characterselect.CharacterSelectGridIcons[i].HotSelected = false;
                }

                CharacterSelect_MonsterSwapButtons.CycleOffButtons(true);
            }

            if (ForceReturnFromIAP)
            {
                loadsystem = true;
                ForceReturnFromIAP = false;

            }
            return loadsystem;
        }

        public void DrawPremiumMonsterSlotBuy(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            premiumpurchase.DrawInGamePremiumPurchase(pointspritebatchtoplayer, SpriteSheet, GameFont);
        }

    }
}
