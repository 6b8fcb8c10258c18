using System.Collections.Generic;
using Spring.Comms;
using BrasaVel.User;
using BrasaVel.GameCenter;

namespace BrasaVel.Achievements
{
    /// <summary>
    /// Holds each platform's achievement and leaderboard ids, in the order the game indexes them,
    /// and hands achievements, scores and the platform's screens to that platform. Google Play is
    /// the platform this build talks to; the others have nothing to send to here.
    /// </summary>
    public class AchievementManager
    {
        Dictionary<SocialType, List<string>> AchievementIDs = new Dictionary<SocialType, List<string>>();
        Dictionary<SocialType, List<string>> LeaderBoardIDs = new Dictionary<SocialType, List<string>>();

        public void Initilaize(SocialType socialtype, List<string> AchievemntIDs, List<string> LeaderBoards)
        {
            AchievementIDs[socialtype] = AchievemntIDs;
            LeaderBoardIDs[socialtype] = LeaderBoards;
        }

        public int GetNumberForThisPlatform(SocialType socialtype)
        {
            List<string> ids;
            if (AchievementIDs.TryGetValue(socialtype, out ids))
            {
                return ids.Count;
            }
            return 0;
        }

        public bool ShowAchievements(SocialType socialtype)
        {
            if (socialtype == SocialType.GooglePlayGamesGPGSPlugin && SocialManagerMain.playservicesmanager != null)
            {
                return SocialManagerMain.playservicesmanager.ShowAchievements();
            }
            return false;
        }

        public bool ShowLeaderBoard(SocialType socialtype, int LeaderboardIndex)
        {
            if (socialtype == SocialType.GooglePlayGamesGPGSPlugin && SocialManagerMain.playservicesmanager != null)
            {
                return SocialManagerMain.playservicesmanager.ShowLeaderboard(LeaderBoardIDs[socialtype][LeaderboardIndex]);
            }
            return false;
        }

        public void SubmitScoreToLeaderboard(int Score, int LeaderBoardIndex, SocialType socialtype)
        {
            if (socialtype == SocialType.GooglePlayGamesGPGSPlugin && SocialManagerMain.playservicesmanager != null)
            {
                SocialManagerMain.playservicesmanager.SubmitScore(LeaderBoardIDs[socialtype][LeaderBoardIndex], Score);
            }
        }

        /// <summary>
        /// Indexes are positions in the platform's id list. The statuses are marked submitted once
        /// a signed-in platform has them, so ones made while signed out go with the next update.
        /// </summary>
        public void SubmitAchievement(List<AchievementStatus> Achievements, List<int> Indexes, SocialType socialtype)
        {
            if (socialtype == SocialType.GooglePlayGamesGPGSPlugin && SocialManagerMain.playservicesmanager != null && SocialManagerMain.playservicesmanager.IsSignedIn())
            {
                List<AchievementSubmissionData> orderedData = new List<AchievementSubmissionData>();
                for (int i = 0; i < Achievements.Count; i++)
                {
                    AchievementSubmissionData data = new AchievementSubmissionData();
                    data.identifier = AchievementIDs[socialtype][Indexes[i]];
                    // Play services takes percentages.
                    data.value = Achievements[i].ProgressAsPercent * 100.0f;
                    orderedData.Add(data);
                    Achievements[i].Submitted = true;
                }
                SocialManagerMain.playservicesmanager.SubmitAchievementChained(orderedData);
            }
        }

        /// <summary>
        /// None of the platforms here lets a player's achievements be reset from the game.
        /// </summary>
        public void ResetAllAchievements(SocialType socialtype)
        {
            System.Console.WriteLine("Achievements can't be reset on " + socialtype.ToString());
        }
    }
}
