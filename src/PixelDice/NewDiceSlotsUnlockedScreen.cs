/*
 * Counts how many dice slots and monster slots a hero and the hero's assigned party monsters have
 * newly reached. It also finds how many levels remain to the nearest slot not yet reached, and
 * uses both to decide whether the unlock screen is worth showing. Call SetUpNew_DicelotChecker
 * first, then CheckNewUnlock once per hero. DiceslotsUnlocked restarts on each call, but the
 * monster-slot totals, the closest-gap values and the -1/index list keep building until the next
 * setup. Monster-slot checks raise the hero's own unlocked counts. Dice-slot checks only count and
 * never change the dice lists.
 */
#region Using Statements
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
#endregion

namespace PixelDice
{
    class NewDiceSlotsUnlockedScreen
    {
        /// <summary>
        /// Reset by every CheckNewUnlock call, so it covers only the latest hero and that hero's
        /// monsters.
        /// </summary>
        public int DiceslotsUnlocked;

        /// <summary>
        /// Not reset by CheckNewUnlock. These totals span every hero checked since
        /// SetUpNew_DicelotChecker.
        /// </summary>
        public int NewPrimaryMonsterSlotsUnlocked;
        public int newBackUpMonsterSLotsUnlocked;

        public string HeroName;
        /// <summary>
        /// Holds the literal string "NULL" until a pending dice slot is found in the current call.
        /// </summary>
        public string ClosestDiceSlotUnockCharacter;

        /// <summary>
        /// Levels still needed for the nearest unreached slot. -1 means none has been found since
        /// setup.
        /// </summary>
        public int ClosestDiceSlotUnlock;
        public int ClosestPrimaryMonsterSlotUnlock;
        public int ClosestBackUpMonsterSlotUnlock;

        public bool ScreenReadyToBeViewed;

        /// <summary>
        /// Shared by all three Set methods. CheckNewUnlock sets it to -1 before SetDiceSLots, and
        /// the two monster-slot methods set it to -1 themselves on entry.
        /// </summary>
        int RequiredLevel;

        // 3 new variables:
       public  List<int> DiceslotsUnlocked_minus1Hero;
       public List<int> DicePlansUnlocked_minus1Hero;
       public List<int> ClosestDiceSlotUnockCharacterID_minus1Hero;

        public NewDiceSlotsUnlockedScreen()
        {
            DiceslotsUnlocked_minus1Hero = new List<int>();
            DicePlansUnlocked_minus1Hero = new List<int>();
            ClosestDiceSlotUnockCharacterID_minus1Hero = new List<int>();
        }

        /// <summary>
        /// Clears the values that build up across heroes. Fresh lists are assigned, so earlier
        /// entries are no longer reachable through these fields.
        /// </summary>
        public void SetUpNew_DicelotChecker()
        {

            DiceslotsUnlocked = 0;

            NewPrimaryMonsterSlotsUnlocked = 0;
            newBackUpMonsterSLotsUnlocked = 0;

            ClosestDiceSlotUnlock = -1;
            ClosestPrimaryMonsterSlotUnlock = -1;
            ClosestBackUpMonsterSlotUnlock = -1;



            //3 new variables:
            DiceslotsUnlocked_minus1Hero = new List<int>();
            DicePlansUnlocked_minus1Hero = new List<int>();
            ClosestDiceSlotUnockCharacterID_minus1Hero = new List<int>();

        }

        public void CheckNewUnlock(Hero HeroCharracter, Player localplayer)
        {
            // Cleared first, so a hero with nothing to report hides the screen even if the
            // previous hero showed it.
            ScreenReadyToBeViewed = false;

            DiceslotsUnlocked = 0;

            RequiredLevel = -1;

            HeroName = HeroCharracter.CharacterName;
            ClosestDiceSlotUnockCharacter = "NULL";



            SetDiceSLots(HeroCharracter);
            SetPrimaryMonsterSlotForHero(HeroCharracter);
            SetBackUpMOnsterSlotForHero(HeroCharracter, localplayer);

            // has something actually been unlocked?
            if (DiceslotsUnlocked > 0 || NewPrimaryMonsterSlotsUnlocked > 0 || newBackUpMonsterSLotsUnlocked > 0
                || (ClosestPrimaryMonsterSlotUnlock > 0 && ClosestPrimaryMonsterSlotUnlock < NewSlotsAvailableDisplayHandler.BiggestViewableLevelGap)
                || (ClosestBackUpMonsterSlotUnlock > 0 && ClosestBackUpMonsterSlotUnlock < NewSlotsAvailableDisplayHandler.BiggestViewableLevelGap)
                || (ClosestDiceSlotUnlock > 0 && ClosestDiceSlotUnlock < NewSlotsAvailableDisplayHandler.BiggestViewableLevelGap))
            {
                // Shown for any new unlock, or for a positive gap smaller than
                // BiggestViewableLevelGap. For example, a gap of 2 against a limit of 5 shows the
                // screen, while a gap of 0 or -1 is ignored.
                ScreenReadyToBeViewed = true;
            }

        }

        /// <summary>
        /// Walks locked slots in order while each is affordable, and stops testing at the first one
        /// that is not. The hero's dice are checked first, then the dice of each assigned monster.
        /// </summary>
        void SetDiceSLots(Hero HeroCharracter)
        {

            bool FoundNextUnlockForHero = false;



            //***dice slots for the hero:
            for (int i = 0; i < HeroCharracter.battledata.ActiveDiceList.Length; i++)
            {
                //this forloop is used to locate the required dice:
                if (RequiredLevel == -1 && HeroCharracter.battledata.ActiveDiceList[i] == DiceType.Locked)
                {
                    // RequiredLevel goes back to -1 only after an affordable slot, so later locked
                    // slots are tested only while the chain holds. For example, locked slots at
                    // levels 5, 10 and 15 with the hero at level 12 count two slots, and the third
                    // records a gap of 3.
                    RequiredLevel = DiceUnlockingCalculator.GetDiceSlotUnlockLevel(i, true, HeroCharracter, 0);

                    // if you have the requird level then:
                    if (RequiredLevel <= HeroCharracter.battledata.CurrentXPLevel)
                    {
                        DiceslotsUnlocked++;
                        RequiredLevel = -1;


                        //3 new
                        if (DiceslotsUnlocked_minus1Hero == null)
                        {
                            DiceslotsUnlocked_minus1Hero = new List<int>();
                        }

                        // Each counted slot adds one entry: -1 for the hero, or the monster's
                        // PetMonsters index.
                        DiceslotsUnlocked_minus1Hero.Add(-1);

                    }
                    else // you dont have the dice slot unlocked, but are you closer to the next unlock than the last dice slot hero checked?
                    {
                        if (FoundNextUnlockForHero == false)
                        {
                            // The hero's gap is written without comparing to the current value. A
                            // hero with no unreached locked slot leaves the value from an earlier
                            // call in place.
                            ClosestDiceSlotUnlock = RequiredLevel - HeroCharracter.battledata.CurrentXPLevel;
                            ClosestDiceSlotUnockCharacter = HeroCharracter.CharacterName;
                            FoundNextUnlockForHero = true;
                        }

                    }

                }




            }


            //***dice slots for the Monster:

            for (int i = 0; i < HeroCharracter.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
            {
              
                int FirstIterationRequiredLevel = -1;
                // Skips party entries of -1 and assigned pets whose MonsterID is -1.
                if (HeroCharracter.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1 && HeroCharracter.PetMonsters[HeroCharracter.PetMonstersAssignToParty_IndexFromPetMonsters[i]].MonsterID > -1)
                {
                    FoundNextUnlockForHero = false;
                   
                    for (int d = 0; d < HeroCharracter.PetMonsters[HeroCharracter.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.ActiveDiceList.Length; d++)
                    {
                        //this forloop is used to locate the required dice:
                        if (FirstIterationRequiredLevel == -1 && HeroCharracter.PetMonsters[HeroCharracter.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.ActiveDiceList[d] == DiceType.Locked)
                        {
                            // A local value, reset for each monster, so one monster's unreached
                            // slot does not block the next monster's checks.
                            FirstIterationRequiredLevel = DiceUnlockingCalculator.GetDiceSlotUnlockLevel(d, false, HeroCharracter.PetMonsters[HeroCharracter.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster, 0);


                            // if you have the requird level then:
                            if (FirstIterationRequiredLevel <= HeroCharracter.PetMonsters[HeroCharracter.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.CurrentXPLevel)
                            {
                                DiceslotsUnlocked++;
                                FirstIterationRequiredLevel = -1;


                                //3 new
                                if (DiceslotsUnlocked_minus1Hero == null)
                                {
                                    DiceslotsUnlocked_minus1Hero = new List<int>();
                                }

                                DiceslotsUnlocked_minus1Hero.Add(HeroCharracter.PetMonstersAssignToParty_IndexFromPetMonsters[i]);
                            }
                            else // you dont have the dice slot unlocked, but are you closer to the next unlock than the last dice slot hero checked?
                            {
                                if (FoundNextUnlockForHero == false)
                                {
                                    int NumberTosee = (FirstIterationRequiredLevel - HeroCharracter.PetMonsters[HeroCharracter.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.CurrentXPLevel);
                                    // A monster's gap replaces the stored one only when none is
                                    // stored yet or this one is smaller.
                                    if (ClosestDiceSlotUnlock == -1 || NumberTosee < ClosestDiceSlotUnlock)
                                    {
                                        ClosestDiceSlotUnlock = (FirstIterationRequiredLevel - HeroCharracter.PetMonsters[HeroCharracter.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.CurrentXPLevel);

                                        ClosestDiceSlotUnockCharacter = HeroCharracter.PetMonsters[HeroCharracter.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.CharacterName;

                                        FoundNextUnlockForHero = true;
                                    }
                                    else if (NumberTosee == ClosestDiceSlotUnlock)
                                    {
                                        // On a tie, Next(0, 2) returns 0 or 1, so each tied
                                        // character has an even chance of being named.
                                        int Number = Game1.Rnd.Next(0, 2);

                                        if (Number == 0)
                                        {
                                            ClosestDiceSlotUnlock = (FirstIterationRequiredLevel - HeroCharracter.PetMonsters[HeroCharracter.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.CurrentXPLevel);

                                            ClosestDiceSlotUnockCharacter = HeroCharracter.PetMonsters[HeroCharracter.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.CharacterName;

                                            FoundNextUnlockForHero = true;
                                        }
                                    }

                                }

                            }

                        }

                    }

                }


            }

        }
        void SetPrimaryMonsterSlotForHero(Hero HeroCharracter)
        {
            bool FoundNextUnlockForHero = false;

            RequiredLevel = -1;
            //***ermmmm the dice slots for primary monsters:D:
            for (int i = 0; i < HeroCharracter.MaximimumMonsterSlots; i++)
            {

                // Passes 1 as the third argument, where the backup check passes 2.
                RequiredLevel = GameBalancing_HeroUpgradeUnlocks.GetUpgradeUnlockLevelsForHeroes(HeroCharracter, i, 1);

                //check if the player has this UNLOCKED:
                if (i > HeroCharracter.MonsterSlotsUnlocked)
                {

                    // has the player reached the reqired level to unlock this monster slot:WTF?
                    if (RequiredLevel <= HeroCharracter.battledata.CurrentXPLevel)
                    {
                        NewPrimaryMonsterSlotsUnlocked++;
                        // Raising the hero's count before the next index lets consecutive
                        // affordable slots chain. The loop keeps going after an unreached slot, so
                        // a later slot with a lower required level is still counted.
                        HeroCharracter.MonsterSlotsUnlocked++;
                    }
                    else // they have not reached this, is this the next access slot you wanna know about?  i.e the closet unlock?
                    {
                        if (FoundNextUnlockForHero == false)
                        {
                            FoundNextUnlockForHero = true;
                            // Only the first unreached slot in this call sets the gap. If no slot
                            // is unreached, the earlier value stays.
                            ClosestPrimaryMonsterSlotUnlock = RequiredLevel - HeroCharracter.battledata.CurrentXPLevel;
                        }

                    }


                }
            }

        }


        void SetBackUpMOnsterSlotForHero(Hero HeroCharracter, Player localplayer)
        {
            bool FoundNextUnlockForHero = false;

            RequiredLevel = -1;
            //***fursthermore the dice slots for BackUp monsters:D:
            for (int i = 0; i < HeroCharracter.MaximimumMonsterSlots; i++)
            {

                RequiredLevel = GameBalancing_HeroUpgradeUnlocks.GetUpgradeUnlockLevelsForHeroes(HeroCharracter, i, 2);

                // has the player not unlocked this yet but reached the reqired level to unlock this monster slot:
                if (i > (HeroCharracter.NumberOfBackUpMonsterSlotsUnlocked) && RequiredLevel <= HeroCharracter.battledata.CurrentXPLevel)
                {
                    newBackUpMonsterSLotsUnlocked++;
                    HeroCharracter.NumberOfBackUpMonsterSlotsUnlocked++;
                }
                else if ( i > (HeroCharracter.NumberOfBackUpMonsterSlotsUnlocked - HeroCharracter.PremiumMonsterSlotsPurchased) && RequiredLevel > HeroCharracter.battledata.CurrentXPLevel && FoundNextUnlockForHero == false)
                {
                    // they have not reached this, is this the next access slot you wanna know about?  i.e the closet unlock?
                    FoundNextUnlockForHero = true;
                    // Levels still needed for the first backup slot in this call that is above the
                    // adjusted count and not yet reached.
                    ClosestBackUpMonsterSlotUnlock = RequiredLevel - HeroCharracter.battledata.CurrentXPLevel;
                }
            }
        }

    }
}
