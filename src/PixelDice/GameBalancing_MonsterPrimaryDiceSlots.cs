/*
 * Computes the level at which a monster unlocks a primary dice slot. The template index modulo 5
 * chooses one of five base tables, and the dice level (1–3) picks an entry from that table. The
 * entry is then scaled by a rarity multiplier and truncated to an int. Any dice level other than
 * 1, 2 or 3 leaves the base at 0, so the result is 0.
 */
namespace PixelDice
{
    class GameBalancing_MonsterPrimaryDiceSlots
    {
       public static int GetDefaultDIceSlotsUlockLevelsForMonster(int DIceLevel, int TemplateCharacterArrayIndexID)
        {

           
            int dicelevel = 0;

            int rarity= MonsterData.monstersdataobjects[TemplateCharacterArrayIndexID].Rarity;
            // Templates whose indices differ by a multiple of 5 share a table, for example 2, 7
            // and 12.
            int relratyMod = TemplateCharacterArrayIndexID % 5;

            // Rarity 1 maps to ×1, 2 to ×1.5, 3 to ×0.7 and 4 to ×1.3. Every other rarity maps to
            // ×1.1.
            float RarityMult = 1;

            if(rarity == 1)
            {
                RarityMult = 1;
            }
            else if(rarity == 2)
            {
                RarityMult = 1.5f;
            }
            else if(rarity == 3)
            {
                RarityMult = 0.7f;
            }
            else if(rarity == 4)
            {
                RarityMult = 1.3f;
            }
            else
            {
                RarityMult = 1.1f;
            }




                switch (relratyMod)
                {

                    case 0:
                        if (DIceLevel == 1)
                        { dicelevel = 5; }

                        else if (DIceLevel == 2)
                        { dicelevel = 15; }
                        else if (DIceLevel == 3)
                        { dicelevel = 25; }
                        break;

                    case 1:
                        if (DIceLevel == 1)
                        { dicelevel = 3; }

                        else if (DIceLevel == 2)
                        { dicelevel = 10; }
                        else if (DIceLevel == 3)
                        { dicelevel = 30; }

                        break;

                    case 2:
                        if (DIceLevel == 1)
                        { dicelevel = 2; }

                        else if (DIceLevel == 2)
                        { dicelevel = 20; }
                        else if (DIceLevel == 3)
                        { dicelevel = 30; }
                        break;

                    case 3:
                        if (DIceLevel == 1)
                        { dicelevel = 4; }

                        else if (DIceLevel == 2)
                        { dicelevel = 12; }
                        else if (DIceLevel == 3)
                        { dicelevel = 22; }
                        break;

                    case 4:
                        if (DIceLevel == 1)
                        { dicelevel = 3; }

                        else if (DIceLevel == 2)
                        { dicelevel = 18; }
                        else if (DIceLevel == 3)
                        { dicelevel = 33; }
                        break;

                    default:
                        if (DIceLevel == 1)
                        { dicelevel = 2; }

                        else if (DIceLevel == 2)
                        { dicelevel = 18; }
                        else if (DIceLevel == 3)
                        { dicelevel = 35; }
                        break;
                }

            // The cast truncates. Template 7 (table 2) at dice level 2 gives 20, and with rarity 3
            // that becomes 20 × 0.7 = 14. Table 4 at level 3 with rarity 2 gives 33 × 1.5 = 49.5,
            // which becomes 49.
            dicelevel =(int)(dicelevel * RarityMult);

            return dicelevel;
        }


    }
}
