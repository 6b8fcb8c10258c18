/*
 * Wraps one AchievementManager created per instance together with the UserData passed in. Display,
 * leaderboard, reset and platform initialisation calls go straight to the manager. Resync,
 * progress and per-tick updates go through UserData, which receives the manager to act on. Steam
 * initialisation also sets up the user's achievement list here, while SocialManagerMain does that
 * step itself for Google Play and Game Center.
 */
using System;
using System.Collections.Generic;
using Spring.Comms;
using BrasaVel.Achievements;

namespace BrasaVel
{
    public class SocialAchievements
    {
        public SocialAchievements(UserData _User)
        {
            // Each instance owns its own manager, so platform initialisation must go through the
            // same instance that later shows, submits or updates achievements.
            achievementmanager = new BrasaVel.Achievements.AchievementManager();
            User = _User;
        }

        AchievementManager achievementmanager;
        UserData User;
        public void ResynchAllAchievements(SocialType socialtype)
        {
            User.ResynchAllAchievements(socialtype, achievementmanager);
        }

        public void InitializeGoogePlay(List<string> AchievemntIDs, List<string> LeaderBoards)
        {
            achievementmanager.Initilaize(SocialType.GooglePlayGamesGPGSPlugin, AchievemntIDs, LeaderBoards);
        }

        public void InitializeGameCenter(List<string> AchievemntIDs, List<string> LeaderBoards)
        {
            achievementmanager.Initilaize(SocialType.GameCenter, AchievemntIDs, LeaderBoards);
        }

        public void InitializeSteamAchievementsAndLeaderBoard(List<string> AchievementTitles, List<string> LeaderBoards)
        {
            achievementmanager.Initilaize(SocialType.Steam, AchievementTitles, LeaderBoards);
            User.SetUpAchievements(AchievementTitles, SocialType.Steam);
        }

        public bool ShowAchievements(SocialType socialtype)
        {
            return achievementmanager.ShowAchievements(socialtype);
        }

        /// <summary>
        /// Takes the index before the social type but hands them to the manager in the reverse
        /// order.
        /// </summary>
        public bool ShowLeaderboard(int LeaderboardIndex, SocialType socialtype)
        {
            return achievementmanager.ShowLeaderBoard(socialtype, LeaderboardIndex);
        }
        public void SubmitScoreToLeaderboard(int Score, int LeaderBoardIndex, SocialType socialtype)
        {
            achievementmanager.SubmitScoreToLeaderboard(Score, LeaderBoardIndex, socialtype);

        }

        /// <summary>
        /// Always throws for Selvanex, so callers must route achievement progress only to the other
        /// social types.
        /// </summary>
        public void AchievementProgressMade(int Index, float Progress_ZeroToOne, SocialType socialtype)
        {
            if (socialtype == SocialType.Selvanex)
            {
                throw new Exception("this seems a bit wrong, selvanex cant submitachievementts...yet...");
            }
            bool ShowPopup = User.Achievements.AchievementProgressMade(Index, Progress_ZeroToOne, socialtype, achievementmanager);
        }

        public void UpdateSocialAchievements(List<SocialType> socialsToUpdate)
        {
            // SocialManagerMain calls this every tick with its registered socials, and each one is
            // updated in list order.
            for (int i = 0; i < socialsToUpdate.Count; i++)
            {
                User.UpdateSocials(socialsToUpdate[i], achievementmanager);
            }
        }

        public void ResetAchievements(SocialType type)
        {
            achievementmanager.ResetAllAchievements(type);
        }
    }
}
