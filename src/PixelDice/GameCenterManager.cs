using BrasaVel;
using Spring.Comms;

namespace PixelDice
{
    /// <summary>
    /// The platform's games service as the game uses it: sign-in, achievements and the leaderboard.
    /// On this platform that is Google Play games: sign-in and its state go through the player's
    /// social manager, the rest to the Play games service it holds (SocialManagerMain.playservicesmanager),
    /// by the ids the game passes. PlayerID and PlayerDisplayName read "NULL" while signed out.
    /// </summary>
    public class GameCenterManager
    {
        public GameCenterManager(Game1 game1, Player localplayer)
        {
        }

        string playerID;
        string playerDisplayName;

        /// <summary>
        /// Once the sign-in controller has set it, it reads what was set.
        /// </summary>
        public string PlayerID
        {
            get { return playerID ?? (IsSignedIn() ? SocialManagerMain.playservicesmanager.GetPlayerUID() : "NULL"); }
            set { playerID = value; }
        }

        public string PlayerDisplayName
        {
            get { return playerDisplayName ?? (IsSignedIn() ? SocialManagerMain.playservicesmanager.GetPlayerName() : "NULL"); }
            set { playerDisplayName = value; }
        }

        public bool IsAuthenticated(Player player)
        {
            return player.socialmanager.GetIsSignedIn(SocialType.GooglePlayGamesGPGSPlugin);
        }

        public void SignIn(Player player)
        {
            player.socialmanager.SignInTo(SocialType.GooglePlayGamesGPGSPlugin);
        }

        /// <summary>
        /// Percent runs 0 to 100. The index is the achievement's place in the game's own list; Play
        /// games knows it by its id.
        /// </summary>
        public void SubmitAchievement(string id, float percent, Player player, int index)
        {
            if (IsAuthenticated(player))
            {
                BrasaVel.GameCenter.AchievementSubmissionData data = new BrasaVel.GameCenter.AchievementSubmissionData();
                data.identifier = id;
                data.value = percent;
                SocialManagerMain.playservicesmanager.SubmitAchievementChained(new System.Collections.Generic.List<BrasaVel.GameCenter.AchievementSubmissionData> { data });
            }
        }

        public void ResetAchievements(Player player)
        {
            player.socialmanager.Achievements.ResetAchievements(SocialType.GooglePlayGamesGPGSPlugin);
        }

        /// <summary>
        /// The tab is the leaderboard page on services that have several; Play games has one per id.
        /// </summary>
        public void SubmitScore(string id, int score, int tab, Player player)
        {
            SocialManagerMain.playservicesmanager.SubmitScore(id, score);
        }

        public void ShowAchievements(Player player)
        {
            SocialManagerMain.playservicesmanager.ShowAchievements();
        }

        public void ShowLeaderboard(string id, int tab, Player player)
        {
            SocialManagerMain.playservicesmanager.ShowLeaderboard(id);
        }

        bool IsSignedIn()
        {
            return SocialManagerMain.playservicesmanager != null && SocialManagerMain.playservicesmanager.IsSignedIn();
        }
    }
}
