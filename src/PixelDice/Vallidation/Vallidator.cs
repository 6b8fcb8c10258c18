/*
 * Repairs dice loadouts before they are used. The first die of a hero or monster must be a type
 * that can roll a one, and any later monster die must be a placeholder state or a die that the
 * monster's template lists as unlockable; anything that fails is replaced with Attack.
 * VallidatDice applies this to the selected hero, to each pet assigned to its party and, during
 * PVP, to the opponent's hero and opponent pets, calling DiceSetBibleChecker for the monsters.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

using Spring.Comms;
using BrasaVel;
using Spring.UI;

namespace PixelDice.Vallidation
{
    class Vallidator
    {
        internal static void VallidatDice(Player localplayer,int SellectedLocalPlayerID)
        { 
            
          
            //Vallidate hero dice'
            if(!Dice.DoesThisDiceTypeRollAOne(localplayer.heroes[SellectedLocalPlayerID].battledata.ActiveDiceList[0]))
            {
                // Slot 0 becomes Attack when its type cannot roll a one, the same repair the
                // checker applies to slot 0.
                localplayer.heroes[SellectedLocalPlayerID].battledata.ActiveDiceList[0]=DiceType.Attack;
            }

            //Vallidate monster dice
            for (int i = 0; i < localplayer.heroes[SellectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
            {
                // -1 marks an empty party slot; other values index the hero's PetMonsters array.
                if (localplayer.heroes[SellectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i] >-1)
                {
                    DiceSetBibleChecker(localplayer.heroes[SellectedLocalPlayerID].PetMonsters[localplayer.heroes[SellectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata, true, localplayer.heroes[SellectedLocalPlayerID].PetMonsters[localplayer.heroes[SellectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.TemplateCharacterArrayIndexID);
                }


                if (Game1.PVP_Active == true) // or if pvp is active
                {
                    //Vallidate hero dice'
                    if (!Dice.DoesThisDiceTypeRollAOne(PVP_GameManager.PVPOpponentHero.battledata.ActiveDiceList[0]))
                    {
                        PVP_GameManager.PVPOpponentHero.battledata.ActiveDiceList[0] = DiceType.Attack;
                    }

                    //Vallidate monster dice
                    for (int j = 0; j < PVP_GameManager.PVPOpponentHero.PetMonsters.Length; j++)
                    {
                        // Opponent pets have no party-slot filter; every entry of their
                        // PetMonsters array is checked.
                        if (!Dice.DoesThisDiceTypeRollAOne(PVP_GameManager.PVPOpponentHero.PetMonsters[j].petmonster.battledata.ActiveDiceList[0]))
                        {
                            PVP_GameManager.PVPOpponentHero.PetMonsters[j].petmonster.battledata.ActiveDiceList[0] = DiceType.Attack;
                        }
                        DiceSetBibleChecker(PVP_GameManager.PVPOpponentHero.PetMonsters[j].petmonster.battledata, true, PVP_GameManager.PVPOpponentHero.PetMonsters[j].petmonster.TemplateCharacterArrayIndexID);     
                    }
                }
            }
        }


        /// <summary>
        /// checks to see of a dice is in an invalid state within an array, then swicthes it to a safe value
        /// </summary>
        internal static bool DiceSetBibleChecker(BattleData battledata, bool IsMonter, int TemplateCharacterArrayIndexID)
        {

            // Set whenever any die is replaced, so the caller can tell the data changed and needs
            // saving again.
            bool vallidatedataNeedsResaving = false;
            bool IsValidDice = false;
            // A template index of 0 or below skips every check, leaves the dice unchanged and
            // returns false.
            if (TemplateCharacterArrayIndexID > 0)
            {
                if (!Dice.DoesThisDiceTypeRollAOne(battledata.ActiveDiceList[0]))
                {
                    battledata.ActiveDiceList[0] = DiceType.Attack;
                    vallidatedataNeedsResaving = true;
                }

                // Only monsters get the per-slot check. Example: with LockedDice 2 and five slots,
                // indices 2, 3 and 4 are checked, and slots below LockedDice are left alone apart
                // from slot 0.
                if (IsMonter == true)
                {

                    //cycle all the activedicelist, from the unlocked monster slots indeces
                    for (int i = MonsterData.monstersdataobjects[TemplateCharacterArrayIndexID].LockedDice
                    ; i < battledata.ActiveDiceList.Length; i++)
                    {
                        // Reset for each slot so one valid die cannot carry over to the next.
                        IsValidDice = false;
                        //examine monster locked dice slots data for that character
                        if (battledata.ActiveDiceList[i] == DiceType.EmptySlot
                          || battledata.ActiveDiceList[i] == DiceType.Locked
                          || battledata.ActiveDiceList[i] == DiceType.None
                          || battledata.ActiveDiceList[i] == DiceType.InactiveDice_LockedForever)
                        {
                            // Placeholder states count as valid for any monster, regardless of its
                            // unlockable list.
                            IsValidDice = true;
                        }
                        else
                        {
                            // Linear scan of the template's unlockable list; once a match is
                            // found, the IsValidDice test keeps later entries from changing
                            // anything.
                            for (int itemillustrator = 0; itemillustrator < MonsterData.monstersdataobjects[TemplateCharacterArrayIndexID].UnlockableDiceList.Count(); itemillustrator++)
                            {
                                if (IsValidDice == false && MonsterData.monstersdataobjects[TemplateCharacterArrayIndexID].UnlockableDiceList[itemillustrator] == battledata.ActiveDiceList[i])
                                {
                                    IsValidDice = true;
                                }
                            }
                        }
                        if (IsValidDice == false)
                        {
                            vallidatedataNeedsResaving = true;
                            battledata.ActiveDiceList[i] = DiceType.Attack;
                        }
                    }
                }


            }







            // True if at least one die was replaced during this call.
            return vallidatedataNeedsResaving;
        }

    }
}
