/*
 * Works out the rank at which a dice slot unlocks for a hero or one of the hero's pet monsters,
 * and fills the two tooltip strings shown for a locked slot. Primary slots go through
 * GetDiceSlotUnlockLevel, which asks the hero balancing table first and falls back to a small
 * default table, or uses the monster primary table for pets. Backup slots go through
 * GetDefaultBackUpDiceSlotUnlockLevel, which uses a per-hero-type override and then a default hero
 * table. For pets it instead takes a cost set derived from monster ID and rarity, which picks one
 * of six level tables. The hard-coded tables return 0 for any unmatched slot index.
 */
using SEngine.Localization;

namespace PixelDice
{
    static class DiceUnlockingCalculator
    {
        //When we Click on a Primary/Secondary Dice we display an Info text with what needs to be done to unlock it.
        internal static void CheckDiceSlotsUnlocked(BattleData battledata, out string st, out string st2, Hero hero, bool isHero, int SelectedMonsterControllerID, int DiceSlotLevel)
        {
            //Explanation: checks which level unlocks this primary dice slot (max 15, 0-14)
            int unlockLevel = 0;
            // The branch follows isHero, but the callee picks its path by the runtime type of the
            // object passed: the Hero itself here, or the pet's petmonster object below, indexed
            // by SelectedMonsterControllerID.
            if (isHero)
            {
                //We check the hero
                unlockLevel = GetDiceSlotUnlockLevel(DiceSlotLevel, isHero, hero, SelectedMonsterControllerID); }
            else
            {
                //we check the hero's pet monster
                unlockLevel = GetDiceSlotUnlockLevel(DiceSlotLevel, isHero, hero.PetMonsters[SelectedMonsterControllerID].petmonster, SelectedMonsterControllerID);
            }

            //WE set "Reached This Rank"
            st = Localization.GetText(1467);

            // st2 is text 1468 with the level appended by string concatenation, so a level of 10
            // appends "10"; a 0 or -1 from the tables is appended as it is.
            st2 = Localization.GetText(1468) + unlockLevel;
        }
        /// <summary>
        /// Same with backup
        /// </summary>
        internal static void CheckBackUpDiceUnlcoked(BattleData battledata, out string st, out string st2, Hero hero, bool isHero, int SelectedMonsterControllerID, int DiceSlotLevel)
        {
            //Explanation: checks which level unlocks this backup dice slot (max 15, 0-14)
            int unlockLevel = 0;
            // SelectedMonsterControllerID is not passed on, so the pet index falls back to the
            // -100 default and is taken from CharacterSelect.SelectedPetMonsterControllerID.
            unlockLevel = GetDefaultBackUpDiceSlotUnlockLevel(DiceSlotLevel, isHero, hero); 

            // The error sound plays on every call, before the strings are built, so each call
            // signals a failed click.
            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Wrong);
            //We tell our dicetooltip that we missed it
            st = Localization.GetText(1467);
            st2 = Localization.GetText(1468) + unlockLevel;
        }

        /// <summary>
        /// A pet controller value of -100 means the pet currently selected in CharacterSelect; the
        /// index is only used on the pet branch.
        /// </summary>
        public static int GetDefaultBackUpDiceSlotUnlockLevel(int DiceLevel, bool isHero, Hero hero, int SeletectedPetMonsterController = -100)
        {
            int unlockLevel = 0;
            if (SeletectedPetMonsterController == -100) { SeletectedPetMonsterController = CharacterSelect.SelectedPetMonsterControllerID; }

            // For heroes, an override of 0 means there is none and the default table is used; any
            // nonzero override, including -1, wins. For pets, the monster's cost set (0–4 from
            // GetUnlockLevelForMonster) picks the table: cost set 3 with DiceLevel 4 gives 13.
            if (isHero)
            {
                //We 1st check the custom levels of this hero
                unlockLevel = DoesThisHeroHaveCustomLevels(hero.herotype, DiceLevel); 
                if (unlockLevel==0)
                {
                    //Get default if nothing changed
                    unlockLevel = GetDefaultBackUpDIceSlotsUlockLevelsForHero(DiceLevel);
                }
            }
            else
            {
                //We calculate the cost set for the monster
                int CostSetForMonster = GetUnlockLevelForMonster(hero.PetMonsters[SeletectedPetMonsterController]);
                //Fetch
                unlockLevel = GetDefaultBackUpDIceSlotsUlockLevelsForMonster(CostSetForMonster, DiceLevel);
            }
            return unlockLevel;
        }

        /// <summary>
        /// Backup slot levels for heroes without an override: DiceLevel 3 gives 8, and any index
        /// outside 0–14 gives 0.
        /// </summary>
        internal static int GetDefaultBackUpDIceSlotsUlockLevelsForHero(int DiceLevel)
        {
            //These are hardcoded:
            int unlockLevel = 0;
            if (DiceLevel == 0) unlockLevel = 2;
            if (DiceLevel == 1) unlockLevel = 4; 
            if (DiceLevel == 2) unlockLevel = 6; 
            if (DiceLevel == 3) unlockLevel = 8;
            if (DiceLevel == 4) unlockLevel = 10; 
            if (DiceLevel == 5) unlockLevel = 12;
            if (DiceLevel == 6) unlockLevel = 15; 
            if (DiceLevel == 7) unlockLevel = 20;
            if (DiceLevel == 8) unlockLevel = 25;
            if (DiceLevel == 9) unlockLevel = 30; 
            if (DiceLevel == 10) unlockLevel = 40; 
            if (DiceLevel == 11) unlockLevel = 50; 
            if (DiceLevel == 12) unlockLevel = 65; 
            if (DiceLevel == 13) unlockLevel = 80; 
            if (DiceLevel == 14) unlockLevel = 99;
            return unlockLevel;
        }

        /// <summary>
        /// Returns 0 to mean no override, and only HeroType.Adventurer has one. Its slots 0 and 1
        /// return -1, which is nonzero and so replaces the default 2 and 4. Its slots 2–14 each
        /// need what the next lower default slot needs, so slot 2 needs 4 instead of 6.
        /// </summary>
        internal static int DoesThisHeroHaveCustomLevels(HeroType herotype, int DiceLevel)
        {
            //Explanation: we check whether we want to overwrite the level requirements for this hero

            //These are hardcoded:
            int unlockLevel = 0;
            if (herotype == HeroType.Adventurer)
            {
                switch (DiceLevel) { case 0: unlockLevel = -1; break; case 1: unlockLevel = -1; break; case 2: unlockLevel = 4; break; case 3: unlockLevel = 6; break; case 4: unlockLevel = 8; break; case 5: unlockLevel = 10; break; case 6: unlockLevel = 15; break; case 7: unlockLevel = 20; break; case 8: unlockLevel = 25; break; case 9: unlockLevel = 30; break; case 10: unlockLevel = 40; break; case 11: unlockLevel = 50; break; case 12: unlockLevel = 65; break; case 13: unlockLevel = 80; break; case 14: unlockLevel = 99; break; }
            }
            return unlockLevel;
        }

        /// <summary>
        /// Derives a fixed pseudo-random cost set from MonsterID and rarity. (ID mod r) × ID mod r
        /// equals ID² mod r, and a floor is then added, so the same monster always gets the same
        /// table.
        /// </summary>
        internal static int GetUnlockLevelForMonster(Hero_PetMonsterController monsterontroller)
        {
            int costSet = 0;
            int maxval = 5;
            int myrarity = MonsterData.monstersdataobjects[monsterontroller.MonsterID].Rarity;
            // Rarity 1: r = 4, and ID² mod 4 is only 0 or 1, so the result is 0 or 1. ID 6 gives 6
            // % 4 = 2, 2 × 6 = 12, 12 % 4 = 0.
            if (myrarity == 1)
            {
                int min = 0;
                maxval = 4;
                costSet = monsterontroller.MonsterID % (maxval - min);
                costSet *= monsterontroller.MonsterID;
                costSet %= (maxval - min);
                costSet += min;
            }
            else if (myrarity < 4)
            {
                // Any other rarity below 4, including 0: r = 2, so the result is 2 + ID mod 2. ID
                // 7 gives 1 × 7 = 7, 7 % 2 = 1, plus 2 = 3.
                int min = 2;
                maxval = 4;
                costSet = monsterontroller.MonsterID % (maxval - min);
                costSet *= monsterontroller.MonsterID;
                costSet %= (maxval - min);
                costSet += min;
            }
            else
            {
                // Rarity 4 and above: r = 2 with a floor of 3, giving 3 or 4. Across all branches
                // this method yields only 0–4.
                int min = 3;
                maxval = 5;
                costSet = monsterontroller.MonsterID % (maxval - min);
                costSet *= monsterontroller.MonsterID;
                costSet %= (maxval - min);
                costSet += min;
            }
            return costSet;
        }

        /// <summary>
        /// Each if compares against a distinct constant, so at most one row assigns. A CostSet
        /// outside 0–5 or a DiceLevel outside 0–14 leaves 0.
        /// </summary>
        internal static int GetDefaultBackUpDIceSlotsUlockLevelsForMonster(int CostSet, int DiceLevel)
        {
            int DiceWantedItemUnlocksAfterDuplicityLevel = 0;
            //BASIC SHARDS, RANK 0
            if (CostSet == 0)

            {
                if (DiceLevel == 0) DiceWantedItemUnlocksAfterDuplicityLevel = 2;
                if (DiceLevel == 1) DiceWantedItemUnlocksAfterDuplicityLevel = 5;
                if (DiceLevel == 2) DiceWantedItemUnlocksAfterDuplicityLevel = 10;
                if (DiceLevel == 3) DiceWantedItemUnlocksAfterDuplicityLevel = 15;
                if (DiceLevel == 4) DiceWantedItemUnlocksAfterDuplicityLevel = 20;
                if (DiceLevel == 5) DiceWantedItemUnlocksAfterDuplicityLevel = 25;
                if (DiceLevel == 6) DiceWantedItemUnlocksAfterDuplicityLevel = 30;
                if (DiceLevel == 7) DiceWantedItemUnlocksAfterDuplicityLevel = 35;
                if (DiceLevel == 8) DiceWantedItemUnlocksAfterDuplicityLevel = 40;
                if (DiceLevel == 9) DiceWantedItemUnlocksAfterDuplicityLevel = 45;
                if (DiceLevel == 10) DiceWantedItemUnlocksAfterDuplicityLevel = 50;
                if (DiceLevel == 11) DiceWantedItemUnlocksAfterDuplicityLevel = 55;
                if (DiceLevel == 12) DiceWantedItemUnlocksAfterDuplicityLevel = 60;
                if (DiceLevel == 13) DiceWantedItemUnlocksAfterDuplicityLevel = 65;
                if (DiceLevel == 14) DiceWantedItemUnlocksAfterDuplicityLevel = 75;
            }


            //Uncommon ones are the standard, the ones we usually mostly need. Rares the other way round
            if (CostSet == 1)

            {
                // Cost sets 1, 2, 3 and 5 unlock slot 0 at level 0, while sets 0 and 4 require
                // level 2.
                if (DiceLevel == 0) DiceWantedItemUnlocksAfterDuplicityLevel = 0;
                if (DiceLevel == 1) DiceWantedItemUnlocksAfterDuplicityLevel = 5;
                if (DiceLevel == 2) DiceWantedItemUnlocksAfterDuplicityLevel = 10;
                if (DiceLevel == 3) DiceWantedItemUnlocksAfterDuplicityLevel = 15;
                if (DiceLevel == 4) DiceWantedItemUnlocksAfterDuplicityLevel = 20;
                if (DiceLevel == 5) DiceWantedItemUnlocksAfterDuplicityLevel = 25;
                if (DiceLevel == 6) DiceWantedItemUnlocksAfterDuplicityLevel = 30;
                if (DiceLevel == 7) DiceWantedItemUnlocksAfterDuplicityLevel = 35;
                if (DiceLevel == 8) DiceWantedItemUnlocksAfterDuplicityLevel = 40;
                if (DiceLevel == 9) DiceWantedItemUnlocksAfterDuplicityLevel = 45;
                if (DiceLevel == 10) DiceWantedItemUnlocksAfterDuplicityLevel = 50;
                if (DiceLevel == 11) DiceWantedItemUnlocksAfterDuplicityLevel = 60;
                if (DiceLevel == 12) DiceWantedItemUnlocksAfterDuplicityLevel = 70;
                if (DiceLevel == 13) DiceWantedItemUnlocksAfterDuplicityLevel = 80;
                if (DiceLevel == 14) DiceWantedItemUnlocksAfterDuplicityLevel = 99;
            }

            if (CostSet == 2) //UNCOMMON

            {
                if (DiceLevel == 0) DiceWantedItemUnlocksAfterDuplicityLevel = 0;
                if (DiceLevel == 1) DiceWantedItemUnlocksAfterDuplicityLevel = 5;
                if (DiceLevel == 2) DiceWantedItemUnlocksAfterDuplicityLevel = 10;
                if (DiceLevel == 3) DiceWantedItemUnlocksAfterDuplicityLevel = 20;
                if (DiceLevel == 4) DiceWantedItemUnlocksAfterDuplicityLevel = 30;
                if (DiceLevel == 5) DiceWantedItemUnlocksAfterDuplicityLevel = 35;
                if (DiceLevel == 6) DiceWantedItemUnlocksAfterDuplicityLevel = 45;
                if (DiceLevel == 7) DiceWantedItemUnlocksAfterDuplicityLevel = 50;
                if (DiceLevel == 8) DiceWantedItemUnlocksAfterDuplicityLevel = 55;
                if (DiceLevel == 9) DiceWantedItemUnlocksAfterDuplicityLevel = 60;
                if (DiceLevel == 10) DiceWantedItemUnlocksAfterDuplicityLevel = 70;
                if (DiceLevel == 11) DiceWantedItemUnlocksAfterDuplicityLevel = 80;
                if (DiceLevel == 12) DiceWantedItemUnlocksAfterDuplicityLevel = 85;
                if (DiceLevel == 13) DiceWantedItemUnlocksAfterDuplicityLevel = 90;
                if (DiceLevel == 14) DiceWantedItemUnlocksAfterDuplicityLevel = 99;
            }

            // This set unlocks slots 1–6 sooner than the others: slot 4 at 13, against 20 or 30
            // elsewhere. Like every set except 0, it ends at 99 for slot 14.
            if (CostSet == 3) //RARE

            {
                if (DiceLevel == 0) DiceWantedItemUnlocksAfterDuplicityLevel = 0;
                if (DiceLevel == 1) DiceWantedItemUnlocksAfterDuplicityLevel = 2;
                if (DiceLevel == 2) DiceWantedItemUnlocksAfterDuplicityLevel = 5;
                if (DiceLevel == 3) DiceWantedItemUnlocksAfterDuplicityLevel = 10;
                if (DiceLevel == 4) DiceWantedItemUnlocksAfterDuplicityLevel = 13;
                if (DiceLevel == 5) DiceWantedItemUnlocksAfterDuplicityLevel = 18;
                if (DiceLevel == 6) DiceWantedItemUnlocksAfterDuplicityLevel = 23;
                if (DiceLevel == 7) DiceWantedItemUnlocksAfterDuplicityLevel = 30;
                if (DiceLevel == 8) DiceWantedItemUnlocksAfterDuplicityLevel = 40;
                if (DiceLevel == 9) DiceWantedItemUnlocksAfterDuplicityLevel = 50;
                if (DiceLevel == 10) DiceWantedItemUnlocksAfterDuplicityLevel = 60;
                if (DiceLevel == 11) DiceWantedItemUnlocksAfterDuplicityLevel = 70;
                if (DiceLevel == 12) DiceWantedItemUnlocksAfterDuplicityLevel = 80;
                if (DiceLevel == 13) DiceWantedItemUnlocksAfterDuplicityLevel = 90;
                if (DiceLevel == 14) DiceWantedItemUnlocksAfterDuplicityLevel = 99;
            }

            if (CostSet == 4) //Epic

            {
                if (DiceLevel == 0) DiceWantedItemUnlocksAfterDuplicityLevel = 2;
                if (DiceLevel == 1) DiceWantedItemUnlocksAfterDuplicityLevel = 5;
                if (DiceLevel == 2) DiceWantedItemUnlocksAfterDuplicityLevel = 10;
                if (DiceLevel == 3) DiceWantedItemUnlocksAfterDuplicityLevel = 15;
                if (DiceLevel == 4) DiceWantedItemUnlocksAfterDuplicityLevel = 20;
                if (DiceLevel == 5) DiceWantedItemUnlocksAfterDuplicityLevel = 25;
                if (DiceLevel == 6) DiceWantedItemUnlocksAfterDuplicityLevel = 30;
                if (DiceLevel == 7) DiceWantedItemUnlocksAfterDuplicityLevel = 40;
                if (DiceLevel == 8) DiceWantedItemUnlocksAfterDuplicityLevel = 50;
                if (DiceLevel == 9) DiceWantedItemUnlocksAfterDuplicityLevel = 60;
                if (DiceLevel == 10) DiceWantedItemUnlocksAfterDuplicityLevel = 70;
                if (DiceLevel == 11) DiceWantedItemUnlocksAfterDuplicityLevel = 80;
                if (DiceLevel == 12) DiceWantedItemUnlocksAfterDuplicityLevel = 85;
                if (DiceLevel == 13) DiceWantedItemUnlocksAfterDuplicityLevel = 90;
                if (DiceLevel == 14) DiceWantedItemUnlocksAfterDuplicityLevel = 99;
            }

            if (CostSet == 5) //SLOW AT THE START

            {
                if (DiceLevel == 0) DiceWantedItemUnlocksAfterDuplicityLevel = 0;
                if (DiceLevel == 1) DiceWantedItemUnlocksAfterDuplicityLevel = 5;
                if (DiceLevel == 2) DiceWantedItemUnlocksAfterDuplicityLevel = 10;
                if (DiceLevel == 3) DiceWantedItemUnlocksAfterDuplicityLevel = 20;
                if (DiceLevel == 4) DiceWantedItemUnlocksAfterDuplicityLevel = 30;
                if (DiceLevel == 5) DiceWantedItemUnlocksAfterDuplicityLevel = 40;
                if (DiceLevel == 6) DiceWantedItemUnlocksAfterDuplicityLevel = 50;
                if (DiceLevel == 7) DiceWantedItemUnlocksAfterDuplicityLevel = 60;
                if (DiceLevel == 8) DiceWantedItemUnlocksAfterDuplicityLevel = 65;
                if (DiceLevel == 9) DiceWantedItemUnlocksAfterDuplicityLevel = 70;
                if (DiceLevel == 10) DiceWantedItemUnlocksAfterDuplicityLevel = 75;
                if (DiceLevel == 11) DiceWantedItemUnlocksAfterDuplicityLevel = 80;
                if (DiceLevel == 12) DiceWantedItemUnlocksAfterDuplicityLevel = 85;
                if (DiceLevel == 13) DiceWantedItemUnlocksAfterDuplicityLevel = 90;
                if (DiceLevel == 14) DiceWantedItemUnlocksAfterDuplicityLevel = 99;
            }


            return DiceWantedItemUnlocksAfterDuplicityLevel;
        }
        /// <summary>
        /// Call with -1 for hereos
        /// </summary>
        public static int GetDiceSlotUnlockLevel(int DiceLevel, bool isHero, SmartObject hero, int SelectedMonsterCOntrollerID)
        {
            int DiceWantedItemUnlocksAfterDuplicityLevel = 0;
            // Branches on the runtime type, not on isHero; the controller index parameter is not
            // read here.
            if (hero is Hero)
            {
                DiceWantedItemUnlocksAfterDuplicityLevel = GameBalancing_HeroUpgradeUnlocks.GetUpgradeUnlockLevelsForHeroes(hero as Hero, DiceLevel, 0);
                // The balancing lookup signals no entry with 0, which falls back to the default
                // hero table; DiceLevel 2 then gives 10.
                if (DiceWantedItemUnlocksAfterDuplicityLevel == 0) { DiceWantedItemUnlocksAfterDuplicityLevel = GetDefaultDIceSlotsUlockLevelsForHero(DiceLevel); }
            }
            else
            {
                // Pets are looked up by their template index, not by their controller.
                DiceWantedItemUnlocksAfterDuplicityLevel = GameBalancing_MonsterPrimaryDiceSlots.GetDefaultDIceSlotsUlockLevelsForMonster(DiceLevel, hero.TemplateCharacterArrayIndexID); 
            }

            return DiceWantedItemUnlocksAfterDuplicityLevel;
        }

        /// <summary>
        /// Only slots 0–3 have values here: slot 0 returns -1, and slot 4 or higher returns 0.
        /// </summary>
        public static int GetDefaultDIceSlotsUlockLevelsForHero(int DiceLevel)
        {
            int DiceWantedItemUnlocksAfterDuplicityLevel = 0;
            if (DiceLevel == 0) DiceWantedItemUnlocksAfterDuplicityLevel = -1;
            if (DiceLevel == 1) DiceWantedItemUnlocksAfterDuplicityLevel = 5;
            if (DiceLevel == 2) DiceWantedItemUnlocksAfterDuplicityLevel = 10;
            if (DiceLevel == 3) DiceWantedItemUnlocksAfterDuplicityLevel = 25;
            return DiceWantedItemUnlocksAfterDuplicityLevel;
        }
    }
}
