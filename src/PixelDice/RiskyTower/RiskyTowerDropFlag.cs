/*
 * Saves a resume point for the tower run: the current room, which heroes are out, and the four
 * special item levels, then writes player slot 0. SetUpHeroesForRiskyTower reads these values back
 * when a run is resumed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice.RiskyTower
{
    class RiskyTowerDropFlag
    {


            internal static void SetFlagPoint(Player localplayer, Game1 Game1Instance)
            {

                Player.RiskyTowerFlagPosition = Game1.CurrentRoom;
                Player.RiskyTowerFlags_PerHero_HasDiedInThisTower = new bool[Game1.TotalNumberOfHeroes];
                bool ResetRiskyTower = false;
                // Room 50 or above counts as a finished tower. The flag position becomes -1, every
                // hero is cleared and all special levels are zeroed.
                if (Game1.CurrentRoom >= 50)
                {
                    ResetRiskyTower = true;
                    Player.RiskyTowerFlagPosition = -1;//we have just completed the tower
                }
                for (int i = 0; i < Game1.TotalNumberOfHeroes; i++)
                {
                    if (!ResetRiskyTower)
                    {
                        // A hero counts as died if they battled this run, unless they are the
                        // currently selected hero, who stays available on resume.
                        if (localplayer.heroes[i].HasBattledInRiskyTowerThisGame && i != Game1Instance.SelectedLocalPlayerID)
                        {

                            Player.RiskyTowerFlags_PerHero_HasDiedInThisTower[i] = true;
                        }
                        else
                        {
                            Player.RiskyTowerFlags_PerHero_HasDiedInThisTower[i] = false;
                        }
                    }
                    else
                    {
                        Player.RiskyTowerFlags_PerHero_HasDiedInThisTower[i] = false;
                    }
                }

                // The levels are stored in the order Block, MassiceDamage, MonsterMissATurn and
                // WhiteBreeze. A finished tower then replaces them with zeros.
                Player.RiskyTowerFlags_LevelsForEachSpecial = new byte[4];
                Player.RiskyTowerFlags_LevelsForEachSpecial[0] = (byte)RiskyTowerItems.Block_Lvl;
                Player.RiskyTowerFlags_LevelsForEachSpecial[1] = (byte)RiskyTowerItems.MassiceDamage_Lvl;
                Player.RiskyTowerFlags_LevelsForEachSpecial[2] = (byte)RiskyTowerItems.MonsterMissATurnLevel;
                Player.RiskyTowerFlags_LevelsForEachSpecial[3] = (byte)RiskyTowerItems.WhiteBreezeLevel;
                if (ResetRiskyTower)
                {

                    Player.RiskyTowerFlags_LevelsForEachSpecial = new byte[4];
                    Player.RiskyTowerFlags_LevelsForEachSpecial[0] = 0;
                    Player.RiskyTowerFlags_LevelsForEachSpecial[1] = 0;
                    Player.RiskyTowerFlags_LevelsForEachSpecial[2] = 0;
                    Player.RiskyTowerFlags_LevelsForEachSpecial[3] = 0;
                }
                // The save happens after every flag is set, so the saved player holds the complete
                // resume point.
                SaveLoad.SaveThisPlayer(localplayer, 0);
            }
     }
}
