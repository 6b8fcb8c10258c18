/*
 * Overrides monster spawning for one early tutorial stage. Only when the active level is 2, and
 * area 0 shows one completed and two unlocked levels, does the check return anything but -1. A
 * caller asks either for a monster count or for a monster ID. IDs are drawn from four candidates,
 * and the static flags stop repeats within a run of rooms. Those flags are rebuilt only by an ID
 * request in room 1, so that request must come before ID requests in later rooms.
 */
namespace PixelDice
{
    class FTUE_MonsterSpawnOverride
    {
        internal static bool OverrideMonsterSpawms;

        internal static int monstercounter;
        internal static bool [] MutiChoiceBooleans;

        internal static void SetUpMonserSPawnOverried_CallAtSetUpGame()
        {
            monstercounter = 0;
        }

        internal static int CheckMonterOverridesForMonsterType(bool GetNumberOfMonstersNotID)
        {
            int ReturnValue = -1;
            if (Game1.ActiveevelNow == 2 && Player.CompletedLevelsPerArea[0] == 1 && Player.UnlockedLevelsPerArea[0] == 2)
            {
              
                // A count request ends here without touching the flags: 1 monster, or 2 in room 3.
                if (GetNumberOfMonstersNotID)
                {
                ReturnValue = 1;
                 if (Game1.CurrentRoom == 3)
                {
                    ReturnValue = 2;
                }
                     return ReturnValue;
                 }

                if (Game1.CurrentRoom == 1)
                {
                    MutiChoiceBooleans = new bool[4];
                }

                ReturnValue = GetCourtyardMonsterID();
            }
           

            return ReturnValue;
        }

        static int GetCourtyardMonsterID()
        {
            int ReturnValue = -1;

            bool FoundChoice = false;
            int Attempts = 0;
            while (!FoundChoice)
            {
                int PotnetIal = Game1.Rnd.Next(0, 4);
                if (!MutiChoiceBooleans[PotnetIal])
                {
                    FoundChoice = true;
                    MutiChoiceBooleans[PotnetIal] = true;
                    ReturnValue = PotnetIal;
                }
                Attempts++;
                // Once more than 30 draws have been made, the result is forced to index 1, which
                // maps to ID 2. This happens, for example, on a fifth request when all four flags
                // are already set.
                if(Attempts>30)
                { FoundChoice = true;
                    PotnetIal = 1;
                    ReturnValue = PotnetIal;

                }

            }

            // Turns the draw index into a monster ID: 0 to 6, 1 to 2, 2 to 3, 3 to 4.
            if (ReturnValue == 0)
            {
                ReturnValue = 6;
            }
            else if (ReturnValue == 1)
            {
                ReturnValue = 2;
            }
            else if (ReturnValue == 2)
            {
                ReturnValue = 3;
            }
            else if (ReturnValue == 3)
            {
                ReturnValue = 4;
            }

            return ReturnValue;
        }
    }
}
