/*
 * Builds the unlock hint for a locked or premium monster slot: a localized prefix followed by the
 * hero level that unlocks the next slot, or by the number of the next premium purchase.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine.Localization;
using SEngine.Particles;

namespace PixelDice
{
    static class Character_MonsterSLots_UnlockedCalculator
    {
        public static string GetStringForNextLockedBackUpSlot(Hero hero, CharacterSelectIconType icontype)
        {
            string UnlockString = "";

            int LevelUnlockAt = -1;

            if(icontype == CharacterSelectIconType.MonsterSlotActiveLocked)
            {
                // Active slots pass the current unlocked count, while backup slots pass the count
                // plus one; each uses its own category argument.
                LevelUnlockAt  = GameBalancing_HeroUpgradeUnlocks.GetUpgradeUnlockLevelsForHeroes(
                      hero, hero.MonsterSlotsUnlocked, 1);
            }
            else if (icontype == CharacterSelectIconType.BackUpMonster_Locked)
            {
                LevelUnlockAt = GameBalancing_HeroUpgradeUnlocks.GetUpgradeUnlockLevelsForHeroes(
                     hero, hero.NumberOfBackUpMonsterSlotsUnlocked+1 , 2);
            }
            // For icon types other than the two locked ones, LevelUnlockAt stays -1 and is
            // appended as is.
            UnlockString = SEngine.Localization.Localization.GetText(1395) + LevelUnlockAt;

           // The premium case replaces the level text with the next purchase number, so 2
           // purchased gives text 1396 followed by 3.
           if(icontype == CharacterSelectIconType.BackUpMonsterSlotPremium)
            {
                UnlockString = SEngine.Localization.Localization.GetText(1396) + (hero.PremiumMonsterSlotsPurchased + 1);
            }

            return UnlockString;

        }
    }
}
