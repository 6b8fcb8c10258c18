/*
 * Marks one dice slot as Unlocked_And_Built, either for a hero or for one of that hero's pet
 * monsters, as chosen by Game1.HeroSelectedForCustomizationRatherThanMonster. The hero index,
 * monster index and DiceShopController.SelectedDiceSlotForPlansPurchase are static values that
 * must already be set before GivePlayerdice is called. If a Dicopedia button is passed, it is
 * pointed at the newly built dice type and element.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PixelDice
{
    static class GivePlayerDice
    {
        internal static int SelectedMonserIDForDiceReward;
        internal static int SelectedHeroIDForDiceReward;

        public static void GivePlayerdice(Player localplayer, DiceOPedia.DicopediaButton DicopediaButton)
        {
            // The all-time counter goes up before any lookup, so it is counted even if a later
            // index turns out to be invalid.
            Player.Stat_AllTimeDiceBuilt++;

            if (Game1.HeroSelectedForCustomizationRatherThanMonster)
            {
                localplayer.heroes[SelectedHeroIDForDiceReward].battledata.sDiceStatus[DiceShopController.SelectedDiceSlotForPlansPurchase].dicestatus = DiceStatus.Unlocked_And_Built;

                // A null button is allowed. In that case only the dice status changes.
                if (DicopediaButton != null)
                {
                    // The same slot index is used for both sDiceStatus and
                    // AvalableBackUpDiceTypesList, so the two lists must line up slot for slot.
                    DicopediaButton.selecteddicetypeinCustomizationScreen = localplayer.heroes[SelectedHeroIDForDiceReward].battledata.AvalableBackUpDiceTypesList[DiceShopController.SelectedDiceSlotForPlansPurchase];
                    DicopediaButton.elementforselectedDice = localplayer.heroes[SelectedHeroIDForDiceReward].battledata.ElementType;
                }
            }
            else
            {
                // The monster path still indexes the hero first, so both
                // SelectedHeroIDForDiceReward and SelectedMonserIDForDiceReward must be valid.
                localplayer.heroes[SelectedHeroIDForDiceReward].PetMonsters[SelectedMonserIDForDiceReward].petmonster.battledata.sDiceStatus[DiceShopController.SelectedDiceSlotForPlansPurchase].dicestatus = DiceStatus.Unlocked_And_Built;

                if (DicopediaButton != null)
                {
                    DicopediaButton.selecteddicetypeinCustomizationScreen = localplayer.heroes[SelectedHeroIDForDiceReward].PetMonsters[SelectedMonserIDForDiceReward].petmonster.battledata.AvalableBackUpDiceTypesList[DiceShopController.SelectedDiceSlotForPlansPurchase];
                    DicopediaButton.elementforselectedDice = localplayer.heroes[SelectedHeroIDForDiceReward].PetMonsters[SelectedMonserIDForDiceReward].petmonster.battledata.ElementType;
                }
            }
        }
    }
}
