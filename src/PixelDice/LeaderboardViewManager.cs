using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.Leaderboards;

namespace PixelDice
{
    /// <summary>
    /// The online lobby's leaderboard panel, beside the upgrade tree: the ranking table and a back
    /// button, both moved by the lobby's slide. Rankings arrive through the static
    /// RequestingLeaderboards and LeaderBoardsRetrieved, which set up the table of the panel made
    /// last; a new panel shows the rankings retrieved before it.
    /// </summary>
    class LeaderboardViewManager
    {
        static LeaderBoardEntryManager entrymanager;
        static LeaderboardEntry[] RetrievedEntries = new LeaderboardEntry[0];
        static int RetrievedDiceRequiredForNextRank;
        static int RetrievedLeaderboardTier;
        static int RetrievedLeaderboardIndex;

        BackOKButton backOKButton;

        public LeaderboardViewManager(Player localplayer, SpriteFont GameFont)
        {
            entrymanager = new LeaderBoardEntryManager();
            entrymanager.setUpLeaderboardList(RetrievedEntries, RetrievedDiceRequiredForNextRank, RetrievedLeaderboardTier, RetrievedLeaderboardIndex, GameFont);

            backOKButton = new BackOKButton(localplayer);
        }

        /// <summary>
        /// Until the rankings arrive the table shows its waiting text.
        /// </summary>
        internal static void RequestingLeaderboards()
        {
            LeaderBoardEntryManager.BoardsRetrieved = false;
        }

        internal static void LeaderBoardsRetrieved(LeaderboardEntry[] LeaderboardEntries, int DiceRequiredForNextRank_MinusOneForTopTeir, int LeaderboardTeir, int LeaderBoardIndex, SpriteFont GameFont)
        {
            RetrievedEntries = LeaderboardEntries;
            RetrievedDiceRequiredForNextRank = DiceRequiredForNextRank_MinusOneForTopTeir;
            RetrievedLeaderboardTier = LeaderboardTeir;
            RetrievedLeaderboardIndex = LeaderBoardIndex;

            // Set before the table is built, so its heading names the board.
            LeaderBoardEntryManager.BoardsRetrieved = true;

            if (entrymanager != null)
            {
                entrymanager.setUpLeaderboardList(RetrievedEntries, RetrievedDiceRequiredForNextRank, RetrievedLeaderboardTier, RetrievedLeaderboardIndex, GameFont);
            }
        }

        /// <summary>
        /// False when the player's row shows another trophy dice count than the player has now,
        /// so the table should be built again; true when it matches or the player has no row.
        /// </summary>
        public bool IsPlayerTrophyDiceMatchingLeaderbaord()
        {
            for (int i = 0; i < LeaderBoardEntryManager.leaderboardentries.Length; i++)
            {
                if (LeaderBoardEntryManager.leaderboardentries[i].UID == SignInController.mInstance.GetPlayerID())
                {
                    return LeaderBoardEntryManager.leaderboardentries[i].TrophyDiceCount == Player.TrophyDiceCount;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns true when back was pressed, with the button or the back key.
        /// </summary>
        public bool UpdateLeaderboardsManager(Vector2[] MultiTouchTapArray, float DeltaTime, bool DragActive, Vector2 DragVectorThisFrame, Vector2 Offset, Player localplayer)
        {
            entrymanager.UpdateLeaderboardEntryManager(DragActive, DragVectorThisFrame, Offset);

            bool PressedBack = backOKButton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);

            if (localplayer.playerinput.BackbuttonPressed && !HuntingGrounds_RoundSelectMode.isAtHuntingGrounds)
            {
                PressedBack = TestButton.canPressBackButton(backOKButton);
            }

            if (PressedBack)
            {
                localplayer.playerinput.BackbuttonPressed = false;
                HuntingGrounds_RoundSelectMode.isAtHuntingGrounds = true;
            }

            return PressedBack;
        }

        public void DrawLeaderboard(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset, Texture2D HUDSheet)
        {
            entrymanager.DrawLEaderBoardEntryManager(pointspritebatch, SpriteSheet, GameFont, Offset);

            backOKButton.DrawBackOKButton(pointspritebatch, SpriteSheet, GameFont, Offset);
        }
    }
}
