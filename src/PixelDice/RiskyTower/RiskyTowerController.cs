/*
 * Prepares which heroes may still take part in a tower run and which hero starts as the selected
 * one. SetUpHeroesForRiskyTower clears the per-hero battled flags. On a resumed run it restores
 * those flags and the four special item levels from the values saved in Player. It then selects
 * the first eligible hero. SetActiveHeroForTowerOnStartingGame repeats that selection alone. The
 * instance methods hold no state or behaviour.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using SEngine;

namespace PixelDice.RiskyTower
{
    class RiskyTowerController
    {
        internal static bool[] HeroesStillToPlay;



        internal static int StartingRoomInRiskyTower;
       internal static void SetUpHeroesForRiskyTower(Player localplayer, ref int SelectedLocalPlayer)
        {

            // Only unlocked heroes are cleared here; locked heroes keep whatever flag they already
            // had.
            for (int i = 0; i < localplayer.heroes.Length; i++)
            {
                if (localplayer.heroes[i].IsUnlocked)
                {
                    localplayer.heroes[i].HasBattledInRiskyTowerThisGame = false;
                }
            }
            StartingRoomInRiskyTower = 0;

            // On resume the saved died-in-tower flags become the battled flags, so heroes lost
            // earlier in this run cannot be picked again.
            if (Game1.RiskyTowerResumed)
            {

                for (int i = 0; i < Game1.TotalNumberOfHeroes; i++)
                {
                    localplayer.heroes[i].HasBattledInRiskyTowerThisGame = Player.RiskyTowerFlags_PerHero_HasDiedInThisTower[i];
                    Player.RiskyTowerFlags_LevelsForEachSpecial = new byte[4];
                    // The special levels are rebuilt in the order Block, MassiceDamage,
                    // MonsterMissATurn and WhiteBreeze, matching the order RiskyTowerDropFlag
                    // saves them in.
                    Player.RiskyTowerFlags_LevelsForEachSpecial[0] = (byte)RiskyTowerItems.Block_Lvl;
                    Player.RiskyTowerFlags_LevelsForEachSpecial[1] = (byte)RiskyTowerItems.MassiceDamage_Lvl;
                    Player.RiskyTowerFlags_LevelsForEachSpecial[2] = (byte)RiskyTowerItems.MonsterMissATurnLevel;
                    Player.RiskyTowerFlags_LevelsForEachSpecial[3] = (byte)RiskyTowerItems.WhiteBreezeLevel;
                }

                // If every unlocked hero has already battled, SelectedLocalPlayer keeps the value
                // passed in. Example: hero 0 battled, hero 1 locked and hero 2 free gives 2.
                bool AFoundOne = false;
                for (int i = 0; i < Game1.TotalNumberOfHeroes; i++)
                {
                    // The non-short-circuit & has the same effect here. The first unlocked hero
                    // that has not battled is chosen.
                    if (localplayer.heroes[i].IsUnlocked & !localplayer.heroes[i].HasBattledInRiskyTowerThisGame & !AFoundOne)
                    {
                        SelectedLocalPlayer = i;
                        AFoundOne = true;
                    }
                }
            }
        }

        /// <summary>
        /// AFoundOne stops later matches from overwriting the first, so the lowest-index unlocked
        /// hero that has not battled is chosen. If there is none, the ID is left unchanged.
        /// </summary>
        internal static void SetActiveHeroForTowerOnStartingGame(Player localplayer, ref int SelectedLocalPlayerID)
        {
            bool AFoundOne = false;
            for (int i = 0; i < Game1.TotalNumberOfHeroes; i++)
            {
                if (localplayer.heroes[i].IsUnlocked && !localplayer.heroes[i].HasBattledInRiskyTowerThisGame && !AFoundOne)
                {
                    AFoundOne = true;
                    SelectedLocalPlayerID = i;
                }
            }
        }

        public RiskyTowerController()
        {
        }

        public void UpdateRiskyTower(float DeltaTime)
        {
        }

        public void DrawRiskyTower()
        {
        }
    }
}
