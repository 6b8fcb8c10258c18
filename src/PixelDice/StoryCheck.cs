/*
 * Picks the story element to play after a level ends and reports whether one was picked.
 * CheckLevelCompleteForStory compares the finished level with the per-area completion counts in
 * Player. During a Risky Tower run it compares Game1.CurrentRoom and the shared
 * RiskySToryRoomsActivated counter instead. It stores its choice in ActiveStoryElement, which
 * StoryCueSheet.GetStoryState reads to build each cutscene step. A level branch matches only while
 * that area's count is one less than the level's position, e.g. level 104 needs a count of 3.
 * ForceShards tops up health shards under the same level and count test as the dice recipe scene.
 */
namespace PixelDice
{
    class StoryCheck
    {
        /// <summary>
        /// Last story element chosen, read by StoryCueSheet.GetStoryState to select a cue sequence.
        /// It is not cleared when no branch matches, so it keeps the previous choice. Only the
        /// return value of CheckLevelCompleteForStory shows whether a new one was set.
        /// </summary>
        internal static StoryElement ActiveStoryElement;
        /// <summary>
        /// Progress counter through the Risky Tower shop floors. Room 0 shows its scene only while
        /// this is 0, and the room 1 branch moves it to 1. For the floor at room 5k (k from 1 to 9)
        /// it holds 2k-1 on arrival, rises to 2k on the first check there, and to 2k+1 when the
        /// shop element is chosen. Resuming a run at such a room sets it straight to 2k, so the
        /// shop shows on that same check.
        /// </summary>
        internal static int RiskySToryRoomsActivated = 0;
        /// <summary>
        /// Returns true exactly when this call assigned ActiveStoryElement, since every assignment
        /// is paired with setting the return flag. CutSceneWasJustActive is cleared first and set
        /// again only by some branches, so it describes this call alone. The level branches come
        /// first in one else-if chain, so a level match skips every Risky Tower branch.
        /// </summary>
        internal static bool CheckLevelCompleteForStory(int ActiveLevel)
        {
            Game1.CutSceneWasJustActive = false;
            bool NoFreePlaySoonIfNotWatching = false;

            // First level branch: level 1 with no completions recorded for area 0. Unlike most
            // later level branches, it leaves CutSceneWasJustActive false.
            if (ActiveLevel == 1 && Player.CompletedLevelsPerArea[0] == 0)
            {
                ActiveStoryElement = StoryElement.FirstLevelComplete;
                NoFreePlaySoonIfNotWatching = true;
            }
            else if (ActiveLevel == 4 && Player.CompletedLevelsPerArea[0] == 3)
            {
                ActiveStoryElement = StoryElement.ActivistsUnlocked;
                Game1.CutSceneWasJustActive = true;
                NoFreePlaySoonIfNotWatching = true;
            }
            else if (ActiveLevel == 6 && Player.CompletedLevelsPerArea[0] == 5)
            {
                ActiveStoryElement = StoryElement.ShopGuyUnlocked;
                NoFreePlaySoonIfNotWatching = true;
                Game1.CutSceneWasJustActive = true;
            }
            else if (ActiveLevel == 7 && Player.CompletedLevelsPerArea[0] == 6)
            {
                ActiveStoryElement = StoryElement.DiceRecipeGuyUnlocked;
                Game1.CutSceneWasJustActive = true;
                NoFreePlaySoonIfNotWatching = true;
            }
            else if (ActiveLevel == 101 && Player.CompletedLevelsPerArea[1] == 0)
            {
                // Levels 101 to 107 are tested against area index 1 with the same one-less count
                // rule, e.g. level 102 needs a count of 1.
                ActiveStoryElement = StoryElement.CaptureDiceGuyUnlocked;
                Game1.CutSceneWasJustActive = true;
                NoFreePlaySoonIfNotWatching = true;
                Game1.CutSceneWasJustActive = true;
            }
            else if (ActiveLevel == 102 && Player.CompletedLevelsPerArea[1] == 1)
            {
                ActiveStoryElement = StoryElement.MinerGuyUnlocked;
                NoFreePlaySoonIfNotWatching = true;
                Game1.CutSceneWasJustActive = true;
            }
            else if (ActiveLevel == 104 && Player.CompletedLevelsPerArea[1] == 3)
            {
                ActiveStoryElement = StoryElement.MonsterBargainPerson;
                NoFreePlaySoonIfNotWatching = true;
                Game1.CutSceneWasJustActive = true;
            }
            else if (ActiveLevel == 105 && Player.CompletedLevelsPerArea[1] == 4 && Game1.feature_RateOurGameEnabled == true)
            {
                // This branch also needs Game1.feature_RateOurGameEnabled. When that is false,
                // finishing level 105 at count 4 matches no level branch and falls through to the
                // Risky Tower tests.
                ActiveStoryElement = StoryElement.RateOurGame;
                Game1.CutSceneWasJustActive = true;
                NoFreePlaySoonIfNotWatching = true;
                Game1.CutSceneWasJustActive = true;
            }
            else if (ActiveLevel == 106 && Player.CompletedLevelsPerArea[1] == 5)
            {
                ActiveStoryElement = StoryElement.KingdomOfCourageGuyFound;
                Game1.CutSceneWasJustActive = true;
                NoFreePlaySoonIfNotWatching = true;
                Game1.CutSceneWasJustActive = true;
            }
            else if (ActiveLevel == 107 && Player.CompletedLevelsPerArea[1] == 6)
            {
                ActiveStoryElement = StoryElement.BiologistMet;
                NoFreePlaySoonIfNotWatching = true;
                Game1.CutSceneWasJustActive = true;
            }
            else if ((ActiveLevel == 301 && Player.CompletedLevelsPerArea[3] == 0 && Player.CompletedLevelsPerArea[2] <= 2) || (ActiveLevel == 203 && Player.CompletedLevelsPerArea[2] == 2 && Player.CompletedLevelsPerArea[3] == 0))
            {
                // Reached in two ways: finishing level 301 with nothing recorded for area 3 and at
                // most 2 for area 2, or finishing level 203 when area 2 has exactly 2 and area 3
                // has none.
                ActiveStoryElement = StoryElement.ArchitectMet;
                NoFreePlaySoonIfNotWatching = true;
                Game1.CutSceneWasJustActive = true;
            }
            // Risky tower stuff
            //Risky_TowerStoreFirstFloor
            else if (Game1.CurrentRoom == 0 && Game1.RiskyTowerActive == true)
            {
                // Room 0 picks the first-floor shop scene only while the counter is still 0. The
                // counter is not advanced here; the room 1 branch moves it on.
                if (RiskySToryRoomsActivated == 0)
                {
                    ActiveStoryElement = StoryElement.Risky_TowerStoreFirstFloor;
                    NoFreePlaySoonIfNotWatching = true;
                }
            } else if ((Game1.CurrentRoom == 1 && Game1.RiskyTowerActive == true)||(Game1.RiskyTowerResumed==true && Game1.CurrentRoom == 1))//This is the treasure room
            {
                // This branch is also entered when a saved run resumes at room 1. Resuming clears
                // the resume flag, resets the counter to 0 and records room 1 in
                // TreasureRoosVisitied. With the counter at 0 it becomes 1 and CurrentRoom steps
                // back to 0. No story element is chosen in this branch, so the call returns false.
                if (Game1.RiskyTowerResumed == true)
                {
                    Game1.RiskyTowerResumed = false;
                    RiskySToryRoomsActivated = 0;
                    RiskyTowerTreasureRoom.TreasureRoosVisitied = Game1.CurrentRoom;
                }
                if (RiskySToryRoomsActivated == 0)
                {
                    RiskySToryRoomsActivated = 1;
                    Game1.CurrentRoom--;
                }
            }
            else if ((Game1.CurrentRoom == 5 && Game1.RiskyTowerActive == true)|| (Game1.RiskyTowerResumed==true && Game1.CurrentRoom == 5))
            {
                // Room 5 trace: on a plain arrival the counter is 1, so the first call only raises
                // it to 2 and returns false. A later call at room 5 picks the floor shop, raises
                // the counter to 3 and steps CurrentRoom back to 4. A resume sets the counter to 2
                // directly, so the shop is picked on that same call. Once the counter is 3,
                // further calls at room 5 change nothing.
                if (Game1.RiskyTowerResumed == true)
                {
                    Game1.RiskyTowerResumed = false;
                    RiskySToryRoomsActivated = 2;
                    RiskyTowerTreasureRoom.TreasureRoosVisitied = Game1.CurrentRoom;
                }
                if (RiskySToryRoomsActivated == 1)
                {
                    RiskySToryRoomsActivated++;
                }
                else  if (RiskySToryRoomsActivated == 2)
                {
                    ActiveStoryElement = StoryElement.Risky_TowerStoreFloor6;
                    NoFreePlaySoonIfNotWatching = true;
                    RiskySToryRoomsActivated++;
                    Game1.CurrentRoom--;
                }
            }
            else if ((Game1.CurrentRoom == 10 && Game1.RiskyTowerActive == true)|| (Game1.RiskyTowerResumed==true && Game1.CurrentRoom == 10))
            {
                // Rooms 10 through 45 repeat the room 5 pattern with the counter pair shifted by 2
                // per floor: room 10 uses 3 and 4, room 15 uses 5 and 6, up to room 45 with 17 and
                // 18. Every floor reuses the Risky_TowerStoreFloor6 element, and a resume records
                // the room in TreasureRoosVisitied.
                if (Game1.RiskyTowerResumed == true)
                {
                    RiskyTowerTreasureRoom.TreasureRoosVisitied = Game1.CurrentRoom;
                    Game1.RiskyTowerResumed = false;
                    RiskySToryRoomsActivated = 4;
                }
                if (RiskySToryRoomsActivated == 3)
                {
                    RiskySToryRoomsActivated++;
                }
                else if (RiskySToryRoomsActivated == 4)
                {
                    ActiveStoryElement = StoryElement.Risky_TowerStoreFloor6;
                    NoFreePlaySoonIfNotWatching = true;
                    RiskySToryRoomsActivated++;
                    Game1.CurrentRoom--;
                }
            }
             else if ((Game1.CurrentRoom == 15 && Game1.RiskyTowerActive == true) || (Game1.RiskyTowerResumed == true && Game1.CurrentRoom == 15))
            {
                // Room 15: a counter of 5 becomes 6 on the first check, and 6 picks the shop and
                // becomes 7.
                if (Game1.RiskyTowerResumed == true)
                {
                    RiskyTowerTreasureRoom.TreasureRoosVisitied = Game1.CurrentRoom;
                    Game1.RiskyTowerResumed = false;
                    RiskySToryRoomsActivated = 6;
                }
                if (RiskySToryRoomsActivated == 5)
                {
                    RiskySToryRoomsActivated++;
                }
                else if (RiskySToryRoomsActivated == 6)
                {
                    ActiveStoryElement = StoryElement.Risky_TowerStoreFloor6;
                    NoFreePlaySoonIfNotWatching = true;
                    RiskySToryRoomsActivated++;
                    Game1.CurrentRoom--;
                }
            }
            else if ((Game1.CurrentRoom == 20 && Game1.RiskyTowerActive == true) || (Game1.RiskyTowerResumed == true && Game1.CurrentRoom == 20))
            {
                if (Game1.RiskyTowerResumed == true)
                {
                    RiskyTowerTreasureRoom.TreasureRoosVisitied = Game1.CurrentRoom;
                    Game1.RiskyTowerResumed = false;
                    RiskySToryRoomsActivated = 8;
                }
                if (RiskySToryRoomsActivated == 7)
                {
                    RiskySToryRoomsActivated++;
                }
                else if (RiskySToryRoomsActivated == 8)
                {
                    ActiveStoryElement = StoryElement.Risky_TowerStoreFloor6;
                    NoFreePlaySoonIfNotWatching = true;
                    RiskySToryRoomsActivated++;
                    Game1.CurrentRoom--;
                }
            }
            else if ((Game1.CurrentRoom == 25 && Game1.RiskyTowerActive == true) || (Game1.RiskyTowerResumed == true && Game1.CurrentRoom == 25))
            {
                if (Game1.RiskyTowerResumed == true)
                {
                    RiskyTowerTreasureRoom.TreasureRoosVisitied = Game1.CurrentRoom;
                    Game1.RiskyTowerResumed = false;
                    RiskySToryRoomsActivated = 10;
                }
                if (RiskySToryRoomsActivated == 9)
                {
                    RiskySToryRoomsActivated++;
                }
                else if (RiskySToryRoomsActivated == 10)
                {
                    ActiveStoryElement = StoryElement.Risky_TowerStoreFloor6;
                    NoFreePlaySoonIfNotWatching = true;
                    RiskySToryRoomsActivated++;
                    Game1.CurrentRoom--;
                }
            }
            else if ((Game1.CurrentRoom == 30 && Game1.RiskyTowerActive == true) || (Game1.RiskyTowerResumed == true && Game1.CurrentRoom == 30))
            {
                if (Game1.RiskyTowerResumed == true)
                {
                    RiskyTowerTreasureRoom.TreasureRoosVisitied = Game1.CurrentRoom;
                    Game1.RiskyTowerResumed = false;
                    RiskySToryRoomsActivated = 12;
                }
                if (RiskySToryRoomsActivated == 11)
                {
                    RiskySToryRoomsActivated++;
                }
                else if (RiskySToryRoomsActivated == 12)
                {
                    ActiveStoryElement = StoryElement.Risky_TowerStoreFloor6;
                    NoFreePlaySoonIfNotWatching = true;
                    RiskySToryRoomsActivated++;
                    Game1.CurrentRoom--;
                }
            }
            else if ((Game1.CurrentRoom == 35 && Game1.RiskyTowerActive == true) || (Game1.RiskyTowerResumed == true && Game1.CurrentRoom == 35))
            {
                if (Game1.RiskyTowerResumed == true)
                {
                    RiskyTowerTreasureRoom.TreasureRoosVisitied = Game1.CurrentRoom;
                    Game1.RiskyTowerResumed = false;
                    RiskySToryRoomsActivated = 14;
                }
                if (RiskySToryRoomsActivated == 13)
                {
                    RiskySToryRoomsActivated++;
                }
                else if (RiskySToryRoomsActivated == 14)
                {
                    ActiveStoryElement = StoryElement.Risky_TowerStoreFloor6;
                    NoFreePlaySoonIfNotWatching = true;
                    RiskySToryRoomsActivated++;
                    Game1.CurrentRoom--;
                }
            }
            else if ((Game1.CurrentRoom == 40 && Game1.RiskyTowerActive == true) || (Game1.RiskyTowerResumed == true && Game1.CurrentRoom == 40))
            {
                if (Game1.RiskyTowerResumed == true)
                {
                    RiskyTowerTreasureRoom.TreasureRoosVisitied = Game1.CurrentRoom;
                    Game1.RiskyTowerResumed = false;
                    RiskySToryRoomsActivated = 16;
                }
                if (RiskySToryRoomsActivated == 15)
                {
                    RiskySToryRoomsActivated++;
                }
                else if (RiskySToryRoomsActivated == 16)
                {
                    ActiveStoryElement = StoryElement.Risky_TowerStoreFloor6;
                    NoFreePlaySoonIfNotWatching = true;
                    RiskySToryRoomsActivated++;
                    Game1.CurrentRoom--;
                }
            }
            else if ((Game1.CurrentRoom == 45 && Game1.RiskyTowerActive == true) || (Game1.RiskyTowerResumed == true && Game1.CurrentRoom == 45))
            {
                if (Game1.RiskyTowerResumed == true)
                {
                    RiskyTowerTreasureRoom.TreasureRoosVisitied = Game1.CurrentRoom;
                    Game1.RiskyTowerResumed = false;
                    RiskySToryRoomsActivated = 18;
                }
                if (RiskySToryRoomsActivated == 17)
                {
                    RiskySToryRoomsActivated++;
                }
                else if (RiskySToryRoomsActivated == 18)
                {
                    ActiveStoryElement = StoryElement.Risky_TowerStoreFloor6;
                    NoFreePlaySoonIfNotWatching = true;
                    RiskySToryRoomsActivated++;
                    Game1.CurrentRoom--;
                }
            }

            // This check sits outside the else-if chain, so it runs after any earlier match. When
            // ActiveLevel is 201 with nothing yet recorded for area 2, it replaces whatever
            // element was chosen above and forces the return value to true.
            bool CutSceneActiveLevel = false;
            if (ActiveLevel == 201 && Player.CompletedLevelsPerArea[2] == 0)
            {
                CutSceneActiveLevel = true;
            }
            if (CutSceneActiveLevel)
            {
                ActiveStoryElement = StoryElement.ItemsGuyUnlocked;
                NoFreePlaySoonIfNotWatching = true;
                Game1.CutSceneWasJustActive = true;
            }
            return NoFreePlaySoonIfNotWatching;
        }

        /// <summary>
        /// Raises the local player's health shard count to 2 when the current level is 7 and area 0
        /// has exactly 6 completions, the same pair that selects the dice recipe scene. It reads
        /// Game1.ActiveevelNow rather than a parameter. A count already at 2 or above is left
        /// unchanged.
        /// </summary>
        internal static void ForceShards(Player localplayer)
        {
            if (Game1.ActiveevelNow == 7 && Player.CompletedLevelsPerArea[0] == 6 && localplayer.DiceShardInventory.HealthShardCount < 2)
            {
                localplayer.DiceShardInventory.HealthShardCount = 2;
            }
        }
    }
}
