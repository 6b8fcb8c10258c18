/*
 * Brings the received PVP opponent hero and its pets into range before battle. Levels above 99 are
 * capped at 99, and each pet is also capped at the hero's level. Max health is recomputed through
 * VerifyHP_T_XP, and health values and the health bar are rebuilt when the result differs. Only a
 * cap at 99, not the pet-to-hero cap, sets PartyLevelChanged. That flag then empties every held
 * item slot and clears active dice after the first two, for the hero and each pet.
 */
using PixelDice.PVP_Mode;

namespace PixelDice.PVP_Mode
{
    internal class PVP_VerifyOpponent
    {
        internal static void VerifyOppoenent()
        {
            // This flag is set only when the hero or a pet was above 99.
            bool PartyLevelChanged = false;


            if (PVP_GameManager.PVPOpponentHero.battledata.CurrentXPLevel > 99)
            {
                PVP_GameManager.PVPOpponentHero.battledata.CurrentXPLevel = 99;

                PartyLevelChanged = true;
            }




            // When the recomputed health differs, max health, starting health and a new health bar
            // are all set from it so the three agree.
            int playerhealth = PVP_GameManager.PVPOpponentHero.battledata.VerifyHP_T_XP(PVP_GameManager.PVPOpponentHero.herotype, true, -1);

            if (playerhealth != PVP_GameManager.PVPOpponentHero.battledata.MaxHealth)
            {
                PVP_GameManager.PVPOpponentHero.battledata.MaxHealth = playerhealth;
                PVP_GameManager.PVPOpponentHero.battledata.SetStartingHealth(playerhealth);
                PVP_GameManager.PVPOpponentHero.battledata.characterhealthbar = new CharacterHealthBar(playerhealth);
            }





            for (int loop = 0; loop < PVP_GameManager.PVPOpponentHero.PetMonsters.Length; loop++)
            {
                // A MonsterID of -1 marks an empty pet slot, and slots with a null petmonster are
                // also skipped.
                if (PVP_GameManager.PVPOpponentHero.PetMonsters[loop].MonsterID != -1)
                {
                    if (PVP_GameManager.PVPOpponentHero.PetMonsters[loop].petmonster != null)
                    {
                        if (PVP_GameManager.PVPOpponentHero.PetMonsters[loop].petmonster.battledata.CurrentXPLevel > 99)
                        {
                            PVP_GameManager.PVPOpponentHero.PetMonsters[loop].petmonster.battledata.CurrentXPLevel = 99;
                            PartyLevelChanged = true;
                        }
                        // This check runs after the cap at 99. For example, with a hero at 40 and
                        // a pet at 45, the pet drops to 40. This cap alone does not set
                        // PartyLevelChanged.
                        if (PVP_GameManager.PVPOpponentHero.PetMonsters[loop].petmonster.battledata.CurrentXPLevel > PVP_GameManager.PVPOpponentHero.battledata.CurrentXPLevel)
                        {
                            PVP_GameManager.PVPOpponentHero.PetMonsters[loop].petmonster.battledata.CurrentXPLevel = PVP_GameManager.PVPOpponentHero.battledata.CurrentXPLevel;
                        }
                        if (PVP_GameManager.PVPOpponentHero.PetMonsters[loop].petmonster.battledata.CurrentXPLevel > PVP_GameManager.PVPOpponentHero.battledata.CurrentXPLevel + 3)
                        {
                            PVP_GameManager.PVPOpponentHero.PetMonsters[loop].petmonster.battledata.CurrentXPLevel = PVP_GameManager.PVPOpponentHero.battledata.CurrentXPLevel + 3;
                        }



                        playerhealth = 0;

                        // The pet's level-up HP bonus is replaced with its template's value from
                        // MonsterData before health is recomputed. The check therefore uses the
                        // template bonus, not the received one.
                        PVP_GameManager.PVPOpponentHero.PetMonsters[loop].petmonster.battledata.HPBonusForLevelUp = MonsterData.monstersdataobjects[PVP_GameManager.PVPOpponentHero.PetMonsters[loop].petmonster.TemplateCharacterArrayIndexID].HPBonusForLevelUp;
                        playerhealth = PVP_GameManager.PVPOpponentHero.PetMonsters[loop].petmonster.battledata.VerifyHP_T_XP(HeroType.Roboto, false, PVP_GameManager.PVPOpponentHero.PetMonsters[loop].petmonster.TemplateCharacterArrayIndexID);

                        // The recomputed value is compared with the stored max health plus 50. For
                        // example, a computed 250 against a stored 200 is left alone, but a stored
                        // 250 is reset to 250.
                        if (playerhealth != PVP_GameManager.PVPOpponentHero.PetMonsters[loop].petmonster.battledata.MaxHealth + 50)
                        {
                            PVP_GameManager.PVPOpponentHero.PetMonsters[loop].petmonster.battledata.MaxHealth = playerhealth;
                            PVP_GameManager.PVPOpponentHero.PetMonsters[loop].petmonster.battledata.SetStartingHealth(playerhealth);
                            PVP_GameManager.PVPOpponentHero.PetMonsters[loop].petmonster.battledata.characterhealthbar = new CharacterHealthBar(playerhealth);
                        }
                    }
                }
            }


            // The strip below runs only when some level was over 99.
            if (PartyLevelChanged)
            {
                if (PVP_GameManager.PVPOpponentHero.battledata.itemsheld != null)
                {
                    for (int loop = 0; loop < PVP_GameManager.PVPOpponentHero.battledata.itemsheld.items.Length; loop++)
                    {
                        // Setting ItemID to -1 empties every held item slot of the hero.
                        PVP_GameManager.PVPOpponentHero.battledata.itemsheld.items[loop].ItemID = -1;
                    }
                }


                if (PVP_GameManager.PVPOpponentHero.battledata.ActiveDiceList != null)
                {
                    for (int loop = 0; loop < PVP_GameManager.PVPOpponentHero.battledata.ActiveDiceList.Length; loop++)
                    {
                        // Indices 0 and 1 are kept. For example, in a five-entry list, entries 2
                        // to 4 become DiceType.None.
                        if (loop > 1)
                        {
                            PVP_GameManager.PVPOpponentHero.battledata.ActiveDiceList[loop] = DiceType.None;
                        }
                    }
                }



                for (int loop = 0; loop < PVP_GameManager.PVPOpponentHero.PetMonsters.Length; loop++)
                {
                    if (PVP_GameManager.PVPOpponentHero.PetMonsters[loop].MonsterID != -1)
                    {
                        if (PVP_GameManager.PVPOpponentHero.PetMonsters[loop].petmonster != null)
                        {
                            // Each pet that has a petmonster has all its held item slots emptied.
                            for (int loop2 = 0; loop2 < PVP_GameManager.PVPOpponentHero.PetMonsters[loop].petmonster.battledata.itemsheld.items.Length; loop2++)
                            {
                                PVP_GameManager.PVPOpponentHero.PetMonsters[loop].petmonster.battledata.itemsheld.items[loop2].ItemID = -1;
                            }
                        }
                        if (PVP_GameManager.PVPOpponentHero.PetMonsters[loop].petmonster != null && PVP_GameManager.PVPOpponentHero.PetMonsters[loop].petmonster.battledata.ActiveDiceList != null)
                        {
                            for (int loop2 = 0; loop2 < PVP_GameManager.PVPOpponentHero.PetMonsters[loop].petmonster.battledata.ActiveDiceList.Length; loop2++)
                            {
                                // As with the hero, each pet keeps only its first two active dice.
                                if (loop2 > 1)
                                {
                                    PVP_GameManager.PVPOpponentHero.PetMonsters[loop].petmonster.battledata.ActiveDiceList[loop2] = DiceType.None;
                                }
                            }
                        }
                    }
                }


            }







        }
    }
}
