using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine;
using SEngine.Localization;

namespace PixelDice.Leaderboards {
    /// <summary>
    /// A single ranking row. Rank is zero-based, and the table shows Rank + 1.
    /// </summary>
    class LeaderboardEntry {

        //Contains the Name, Rank, Score of each leaderboard entry

        public string Name;
        public int TrophyDiceCount;
        public int Rank;
        /// <summary>
        /// Compare rows by UID, not Name, when looking for the local player.
        /// </summary>
        public string UID; //leaderboards seem to return bad player IDs (valid DisplayNames but invalid ID's, but we should use ID's to confirm who we DO want to see)

        public LeaderboardEntry(string leaderboardname, int DiceCount, int _Rank, string _UID) {
            Rank = _Rank;
            TrophyDiceCount = DiceCount;
            Name = leaderboardname;
            UID = _UID;
        }

    }

    /// <summary>
    /// Builds and draws the ranking table: a tier or target panel, two fixed heading rows, and a
    /// list of rows that can be dragged.
    /// </summary>
    class LeaderBoardEntryManager {
        //TableObjects for each leaderboard item
        internal static LeaderboardEntry[] leaderboardentries;
        List<Table_Entry> tableentries_Heading;
        List<Table_Entry> tableentries;
        List<Table_Entry> TargetScore;
        Vector2 TableOrigin;
        Vector2 DragPos;
        float VerticalDragPosition;
        internal static bool BoardsRetrieved;
        /// <summary>
        /// Holds the player's zero-based rank, or -1 when the player is not in the list.
        /// </summary>
        internal static int LeaderboardPosition; //must be global because the main Page draw it's player score
        float MinimumDragValue;
        internal static int DiceRequiredForNextTeir;
        internal static int CurrentLeaderboardTier;

        /// <summary>
        /// If the tier is 0 or the player already has the dice needed for the next tier, the target
        /// panel shows the rank-up text; otherwise it shows how many dice are still needed.
        /// </summary>
        public void setUpLeaderboardList(LeaderboardEntry[] _leaderboardentries, int DiceRequiredForNextRank_MinusOneForTopTeir, int LeaderboardTeir, int LeaderBoardIndex, SpriteFont GameFont) {

            DiceRequiredForNextTeir = DiceRequiredForNextRank_MinusOneForTopTeir;
            CurrentLeaderboardTier = LeaderboardTeir;

            MinimumDragValue = -900;

            int TableEntryCount = 3;
            float[] TableAssignedWidths = new float[3] { 100f, 600f, 100f };
            float[] MessageWidthToShow = new float[1] { 170f };

            //SET UP  THE TABLE HEADING; 
            tableentries_Heading = new List<Table_Entry>();
            TargetScore = new List<Table_Entry>();

            Table_Entry heading = new Table_Entry();

            if (LeaderboardTeir == 0) {
                heading.CreateHighScoreTableEntry(1, MessageWidthToShow, TableEntryType.Leaderboard_RankUp, 0, 140f, Localization.GetText(1749), Localization.GetText(1468), Localization.GetText(1750), GameFont);
            } else {
                if (Player.TrophyDiceCount >= DiceRequiredForNextRank_MinusOneForTopTeir) {
                    heading.CreateHighScoreTableEntry(1, MessageWidthToShow, TableEntryType.Leaderboard_RankUp, 0, 140f, Localization.GetText(1751), Localization.GetText(1468), Localization.GetText(1750), GameFont);
                } else {
                    heading.CreateHighScoreTableEntry(1, MessageWidthToShow, TableEntryType.Leaderboard_RankUp, 0, 140f, Localization.GetText(1752), (Localization.GetText(1753) + DiceRequiredForNextRank_MinusOneForTopTeir), "Trophy Dice", GameFont);
                }
            }
            TargetScore.Add(heading);

            // The main heading spans the whole table, which is 100 + 600 + 100 = 800 wide.
            MessageWidthToShow = new float[1] { TableAssignedWidths[0] + TableAssignedWidths[1] + TableAssignedWidths[2] };
            heading = new Table_Entry();
            string DiceCountTextToShow = LeaderboardNameGenerator.GetLeadetrboardname(LeaderboardTeir, LeaderBoardIndex, false); //although this is the main heading we've made it seem like secondary text by making the BOXES hidden
            if(!BoardsRetrieved) {
                DiceCountTextToShow = Localization.GetText(1755);
            }
            heading.CreateHighScoreTableEntry(1, MessageWidthToShow, TableEntryType.LeaderboardMainHeading, 0, 70f, DiceCountTextToShow, "", "", GameFont);
            tableentries_Heading.Add(heading);


            heading = new Table_Entry();
            heading.CreateHighScoreTableEntry(TableEntryCount, TableAssignedWidths, TableEntryType.LeaderboardHeading, 1, 70f, Localization.GetText(1784), Localization.GetText(1756), Localization.GetText(1754), GameFont);
            tableentries_Heading.Add(heading);


            // SET UP THE ENTIRE LEADERBOARD ARRAYS ITEMS; the middle bit
            tableentries = new List<Table_Entry>();

            // The rows may come back re-ranked with the player inserted, so the table below must
            // be built from leaderboardentries and not from the argument.
            LeaderboardPosition = SetUpLeaderBoardArray(_leaderboardentries);

            float vertOffset = 0;
            //displays which leaderboard entry document we should display as our first,(To shop the players board spot). We make the leaderboard so that the player is at the top
            for (int u = 0; u < leaderboardentries.Length; ++u) { //always show 4 entries on screen
                heading = new Table_Entry();
                if (leaderboardentries[u].UID == SignInController.mInstance.GetPlayerID()) {
                    string x = SignInController.mInstance.GetPlayerID();

                    // This scrolls the table so the player's row sits two rows below the top.
                    // Example: u = 5 gives 5 * -70 + 140 = -210.
                    vertOffset = u * (-70) + 140;
                    // The row index is u + 2 because rows 0 and 1 are used by the heading rows.
                    heading.CreateHighScoreTableEntry(TableEntryCount, TableAssignedWidths, TableEntryType.LeaderboardSelf, u + 2, 70f, (leaderboardentries[u].Rank + 1) + "", leaderboardentries[u].Name, leaderboardentries[u].TrophyDiceCount + "", GameFont);
                    LeaderboardPosition = leaderboardentries[u].Rank;
                    //as the player is the top of the leaderboard i initially scroll the leaderbaord so that it shows the lkaeerboard that the player is within
                } else {
                    heading.CreateHighScoreTableEntry(TableEntryCount, TableAssignedWidths, TableEntryType.Leaderboard, u + 2, 70f, (leaderboardentries[u].Rank + 1) + "", leaderboardentries[u].Name, leaderboardentries[u].TrophyDiceCount + "", GameFont);
                }
                tableentries.Add(heading);
            }

            TableOrigin = new Vector2(200f, 20f);
            VerticalDragPosition = vertOffset;
            // Each row is 70 high, so 8 rows allow a drag down to -560. This overrides the -900
            // set earlier.
            MinimumDragValue = leaderboardentries.Length * -70;

        }


        /// <summary>
        /// Keeps the given rows as they are unless the player's server score differs from the local
        /// count while no score fetch is pending. In that case it rebuilds the rows with the player
        /// placed by the local count and ranks renumbered from the first row's rank.
        /// </summary>
        internal static int SetUpLeaderBoardArray(LeaderboardEntry[] _leaderboardentries) {
            //because we create a fake entry, we have to recreate the entrie leaderboard array here so it's quicket to call it a second time when we intend to return to the leaderboards (Reduces wait time)
            int _LeaderboardPosition = -1;

            leaderboardentries = _leaderboardentries;

            bool NeededCalculation = false;
            // If the player's UID appears more than once, the last match sets the position.
            for (int u = 0; u < leaderboardentries.Length; u++) { //there should only be 8, go through, find the player, 
                if (leaderboardentries[u].UID == SignInController.mInstance.GetPlayerID()) {
                    _LeaderboardPosition = leaderboardentries[u].Rank;

                    if (leaderboardentries[u].TrophyDiceCount != Player.TrophyDiceCount && (!HuntingGroundsManager.WaitingForServerToRetrieveDiceCount) && !PVP_GameManager.RetrieveingPrivatePlayerTrophyDiceCountFromServer) { //this may happen if we had a scheduled messages which caused a gain of shards when we were offline. We have to update the shard count before we get here in a global autoupdate but in case we dont or we dont know where we are its still worth putting it here.
                        //we can calculate the position the player must be ojn the leaderbaord ourselves. (no calls needed as the leaderboards are retrieved now and we dont need to call it again just because we have the wrong player dice count)
                        NeededCalculation = true;
                    }
                }
            }

            if (NeededCalculation == true) { //we should force re-calculate it.

                bool PlayerAdded = false;
                // The copy keeps the original length, so the player's new row takes the slot of
                // their old one and every other row is written again.
                leaderboardentries = new LeaderboardEntry[_leaderboardentries.Length];

                for (int u = 0; u < leaderboardentries.Length; u++) {
                    leaderboardentries[u] = new LeaderboardEntry(_leaderboardentries[u].Name, _leaderboardentries[u].TrophyDiceCount,_leaderboardentries[u].Rank, _leaderboardentries[u].UID);
                }

                bool FillingLower = true;
                int ArrayPlacementIndex = 0;
                // Ranks continue on from the first row, so a page that starts at rank 40 stays
                // numbered 40 and up.
                int RankToProvide = leaderboardentries[0].Rank;
                int NumberOfPlayerSpotsRequired = 0;

                for (int u = 0; u < _leaderboardentries.Length; u++) {

                    // The player's own old row is skipped; its place is filled by the insert
                    // below.
                    if (_leaderboardentries[u].UID != SignInController.mInstance.GetPlayerID()) {  //if the UID doesn't equal ourselves

                        // Players with strictly more dice stay above the player, so on a tie the
                        // player is placed above the other row.
                        if ((_leaderboardentries[u].TrophyDiceCount > Player.TrophyDiceCount)) { // and our dice are larger than theirs, just add them
                            FillingLower = true;
                            LeaderboardEntry insert = new LeaderboardEntry(_leaderboardentries[u].Name, _leaderboardentries[u].TrophyDiceCount, RankToProvide, _leaderboardentries[u].UID);
                            leaderboardentries[ArrayPlacementIndex] = insert;
                            RankToProvide++;
                            ArrayPlacementIndex++;

                        } else if (_leaderboardentries[u].TrophyDiceCount <= Player.TrophyDiceCount && FillingLower == true && PlayerAdded==false) { //if we're at the point where we're greater than the enemy and we've not yet added ourselves to the leaderboard, add the player
                            LeaderboardEntry insert = new LeaderboardEntry(SignInController.mInstance.GetDisplayName(), Player.TrophyDiceCount,RankToProvide, SignInController.mInstance.GetPlayerID());
                            leaderboardentries[ArrayPlacementIndex] = insert;
                            // Once the player is inserted, every later row is written one slot
                            // further on to make room.
                            NumberOfPlayerSpotsRequired = 1;
                            PlayerAdded = true;
                            RankToProvide++;
                            _LeaderboardPosition = insert.Rank;
                            FillingLower = false;

                            insert = new LeaderboardEntry(_leaderboardentries[u].Name, _leaderboardentries[u].TrophyDiceCount, RankToProvide, _leaderboardentries[u].UID);
                            leaderboardentries[ArrayPlacementIndex + NumberOfPlayerSpotsRequired] = insert;
                            RankToProvide++;
                            ArrayPlacementIndex++;

                        } else {
                            LeaderboardEntry insert = new LeaderboardEntry(_leaderboardentries[u].Name, _leaderboardentries[u].TrophyDiceCount, RankToProvide, _leaderboardentries[u].UID);
                            leaderboardentries[ArrayPlacementIndex + NumberOfPlayerSpotsRequired] = insert;
                            RankToProvide++;
                            ArrayPlacementIndex++;

                        }
                    }
                }

                if (PlayerAdded == false) { //every other row has more dice, so the player goes last
                    LeaderboardEntry insert = new LeaderboardEntry(SignInController.mInstance.GetDisplayName(), Player.TrophyDiceCount, RankToProvide, SignInController.mInstance.GetPlayerID());
                    leaderboardentries[ArrayPlacementIndex] = insert;
                    PlayerAdded = true;
                    _LeaderboardPosition = insert.Rank;
                }
            } 
            return _LeaderboardPosition;
        } //when we create the leaderboard we then cache the players position, but here we return the player position if there is no error, or we should re-generate where the player should be because there was an error.

        public void UpdateLeaderboardEntryManager(bool DragActive, Vector2 DragVectorThisFrame, Vector2 Offset) {
            if (BoardsRetrieved) {
                // The drag limit is offset by 350 so the last rows can still scroll into view.
                VerticalDragPosition += SpringDrag.UpdateSpringyDrag(DragActive, DragVectorThisFrame.Y, 150, MinimumDragValue + 350, 0, VerticalDragPosition, true);
                Offset = Offset + TableOrigin;

                DragPos = new Vector2(0, VerticalDragPosition);
                foreach (Table_Entry t in tableentries) {
                    // Only the fade is updated here; drawing uses the DragPos stored on this
                    // frame.
                    t.UpdateAlpha(Offset + DragPos, 130f, 125); //the 125 offset gives it necessary lead time to fade in and out
                }

            }

        }


        public void DrawLEaderBoardEntryManager(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset) {
            if (BoardsRetrieved) {
                foreach (Table_Entry h in TargetScore) {
                    h.DrawTableEntry(pointspritebatch, SpriteSheet, (new Vector2(20, 20) + Offset), GameFont);
                }
            }

            // The heading rows are drawn after the scrolling rows so they cover any row dragged up
            // beneath them.
            Offset = Offset + TableOrigin;

            if (BoardsRetrieved) {
                foreach (Table_Entry t in tableentries) {
                    t.DrawTableEntry(pointspritebatch, SpriteSheet, Offset + DragPos, GameFont);
                }
            } else {
                //the data has no retrieved yet.
                if (Player.Stat_AllTime_MultiplayerGamesPlayed == 0) {
                    TextFunctions.DrawJustifiedText(Localization.GetText(2022), 5f, new Vector2(412, 450) + Offset, Color.White, CharacterSelect.SlowerFlashingForSelect.fRed, GameFont, pointspritebatch, true, true);
                    TextFunctions.DrawJustifiedText(Localization.GetText(2023), 5f, new Vector2(412, 490) + Offset, Color.White, CharacterSelect.SlowerFlashingForSelect.fRed, GameFont, pointspritebatch, true, true);
                } else if (!PlatformState.InternetIsAvailable) {
                    TextFunctions.DrawJustifiedText(TransitionalText.CannotConnectToInternet, 5f, new Vector2(412, 450) + Offset, Color.White, CharacterSelect.SlowerFlashingForSelect.fRed, GameFont, pointspritebatch, true, true);
                    TextFunctions.DrawJustifiedText(TransitionalText.CannotConnectToInternet2, 5f, new Vector2(412, 490) + Offset, Color.White, CharacterSelect.SlowerFlashingForSelect.fRed, GameFont, pointspritebatch, true, true);
                } else {
                    TextFunctions.DrawJustifiedText(Localization.GetText(1748), 5f, new Vector2(412, 450) + Offset, Color.White, CharacterSelect.SlowerFlashingForSelect.fRed, GameFont, pointspritebatch, true, true);
                }

            }

            foreach (Table_Entry t in tableentries_Heading) {
                t.DrawTableEntry(pointspritebatch, SpriteSheet, (Offset), GameFont);
            }

        }

    }






    class LeaderboardNameGenerator {

        /// <summary>
        /// With GetTeirOnly true, only the tier name is returned, without the leading text or the
        /// monster name.
        /// </summary>
        internal static string GetLeadetrboardname(int LeaderBoardTeir, int LeaderboardNumber, bool GetTeirOnly) {

            string ReturnString = "";

            if (!GetTeirOnly) {
                ReturnString = Localization.GetText(1757); //Leaderboards ups
            }

            // A tier outside 0 to 5 adds no tier text.
            switch (LeaderBoardTeir) {
                case 0:
                    ReturnString += Localization.GetText(1758); //rookie leaderboards for 
                    break;
                case 1: //DrangBoard leaderboards for 
                    ReturnString += Localization.GetText(1759);
                    break;
                case 2:
                    ReturnString += Localization.GetText(1760); //Trodden Leaderboards for
                    break;
                case 3:
                    ReturnString += Localization.GetText(1761); //Stout leaderboards for
                    break;
                case 4:
                    ReturnString += Localization.GetText(1762); //Stainless leaderboards for 
                    break;
                case 5:
                    ReturnString += Localization.GetText(1763); //Wizard leaderboards for
                    break;

            }

            if (LeaderBoardTeir != 0) { //0 is too special for this.
                // The modulo wraps the board index onto the list of monster names, so any board
                // number that is not negative gets a name.
                int LeaderboardNameIndex = LeaderboardNumber % MonsterData.monstersdataobjects.Length; //this means we won't run out of leaderboards
                ReturnString += MonsterData.monstersdataobjects[LeaderboardNameIndex].Name ;


                for (int u = 0; u < MonsterData.monstersdataobjects.Length; ++u) {
                    if (MonsterData.monstersdataobjects[u].Name == "") {
                        Console.WriteLine("Enemy No Name " + u);

                    }
                }
            } //special "Leaderboards for Rookies";


            return ReturnString;

        }


    }


    /// <summary>
    /// A medal and text that show the tier change. On entry they slide from 0 to TargetOffset, and
    /// on exit from -TargetOffset back to 0.
    /// </summary>
    class RankMedal : GameObject {


        bool Exiting;
        LerpHandler_Float lerper;
        float TargetOffset;
        string Leaderboardteir;
        bool RankedUp;
        string RankStringB;
        string RankStringA;

        public RankMedal(bool RankingUp) {
            RankedUp = RankingUp; //up for promotion, otherwise false when its bad.

            if (RankingUp) {
                RankStringA = Localization.GetText(2024);
        
                RankStringB = Localization.GetText(2025);
            } else {
                RankStringA = Localization.GetText(2026);
       
                RankStringB = Localization.GetText(2027);
            }

            Leaderboardteir = LeaderboardNameGenerator.GetLeadetrboardname(LeaderBoardEntryManager.CurrentLeaderboardTier, 0, true);

            switch (LeaderBoardEntryManager.CurrentLeaderboardTier) {
                case 0:
                    // Each tier has its own 24x24 icon, laid out side by side; tier 4 and above
                    // all use the last one.
                    DrawRect = new Rectangle(871, 632, 24, 24);
                    break;
                case 1:
                    DrawRect = new Rectangle(896, 632, 24, 24);
                    break;
                case 2:
                    DrawRect = new Rectangle(921, 632, 24, 24);
                    break;
                case 3:
                    DrawRect = new Rectangle(946, 632, 24, 24);
                    break;
                default:
                    DrawRect = new Rectangle(971, 632, 24, 24);
                    break;
            }

            vLocation = new Vector2(512, 530);
            scale = 8f;
            SetDrawOriginToCentre();

            lerper = new LerpHandler_Float();
            // The direction of the slide depends on whether the tier went up or down compared with
            // the last tier the player received.
            if (LeaderBoardEntryManager.CurrentLeaderboardTier >= Player.LastRecievedLeaderboardTier) {
                TargetOffset = 1024f;
            } else {
                TargetOffset = -1024f; //below the screen as we go up a tier

            }

            lerper.SetLerp(true, 0f, TargetOffset, 3f);

            Exiting = false;
        }

        /// <summary>
        /// Returns true only after LerpOff has been called and the slide has come within 0.2 of its
        /// target.
        /// </summary>
        public bool UPdateRankMedal(float DeltaTime) {

            bool returnvalue = false;

            lerper.UpdateLerpHandler(DeltaTime);

            if (Exiting) {
                if (Math.Abs(lerper.TargetValue - lerper.Value) < 0.2f) {
                    returnvalue = true;
                }
            }

            return returnvalue;
        }

        /// <summary>
        /// The guard stops a second tap from starting the exit slide again.
        /// </summary>
        public void LerpOff() {
            if (!Exiting) {
                Exiting = true;
                lerper.SetLerp(false, -TargetOffset, 0f, 3f);
            }
        }

        public void DrawRankMedal(SpriteBatch pointspritebatch, Texture2D HUDSheet, SpriteFont GameFont) {

            Color col = new Color(1f, 0.2f, 0.2f);
            if(RankedUp) {
                col = Color.Goldenrod;
            }

            if (LeaderBoardEntryManager.CurrentLeaderboardTier == 0) {
                TextFunctions.DrawJustifiedText(Localization.GetText(2028), 4 * Sengine.UltraWideSreenDownardsMultiplier, new Vector2(512, 60 + lerper.Value), col, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, true, true);

                TextFunctions.DrawJustifiedText(Localization.GetText(2029), 4 * Sengine.UltraWideSreenDownardsMultiplier, new Vector2(512, 100 + lerper.Value), col, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, true, true);

                TextFunctions.DrawJustifiedText(Localization.GetText(2030), 4 * Sengine.UltraWideSreenDownardsMultiplier, new Vector2(512, 140 + lerper.Value), col, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, true, true);
            }

            TextFunctions.DrawJustifiedText(RankStringA, 5f * Sengine.UltraWideSreenDownardsMultiplier, new Vector2(512, 200 + lerper.Value),col, 1f, GameFont, pointspritebatch, true, true);
            TextFunctions.DrawJustifiedText(RankStringB, 5f * Sengine.UltraWideSreenDownardsMultiplier, new Vector2(512, 250 + lerper.Value),col, 1f, GameFont, pointspritebatch, true, true);
            TextFunctions.DrawJustifiedText(Leaderboardteir, 5f * Sengine.UltraWideSreenDownardsMultiplier, new Vector2(512, 300 + lerper.Value), col, 1f, GameFont, pointspritebatch, true, true);

            Draw(pointspritebatch, HUDSheet, vLocation + new Vector2(0, lerper.Value), scale, 0f, true);

        }

    }

    class RankUpScreen {

        LerpHandler_Float lerper;
        RankMedal rankmedal;
        bool Exiting;
        float screenTimer;

        /// <summary>
        /// Shows the screen when the tier has changed in either direction, but never while rankings
        /// are still loading.
        /// </summary>
        internal static bool ShouldPlayerBeShownNewRankUpScreen() {
            bool RankUpValid = false;
            if (Player.LastRecievedLeaderboardTier != LeaderBoardEntryManager.CurrentLeaderboardTier) {
                RankUpValid = true;
            }
            if (HuntingGroundsManager.WaitingForLeaderBoards) {
                RankUpValid = false;
            }
            return RankUpValid;
        }

        public RankUpScreen() {
            screenTimer = 0f;
            Exiting = false;
            // Only a strictly higher tier counts as ranking up; anything else uses the rank-down
            // text.
            rankmedal = new RankMedal(Player.LastRecievedLeaderboardTier < LeaderBoardEntryManager.CurrentLeaderboardTier);
        }

        public bool UpdateRankUpScreen(float DeltaTime, Vector2[] MultiTouchTapArray) {

            bool FinishedScreen = rankmedal.UPdateRankMedal(DeltaTime);

            screenTimer += DeltaTime;
            if (Exiting == false) {
                // Taps in the first 0.5 s are ignored, so a tap made on the screen before does not
                // close this one at once.
                if (screenTimer > 0.5f) { //more than a second to exit so no ios tap on exit
                    // A negative X in the first slot is taken as "no tap this frame".
                    if (MultiTouchTapArray[0].X >= 0) {
                        rankmedal.LerpOff();
                        Exiting = true;
                    }
                }
            }

            return FinishedScreen;
        }

        public void DrawRankUpScreen(Texture2D SpriteSheet, SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, Texture2D HUDSheet) {

            rankmedal.DrawRankMedal(pointspritebatchtoplayer, HUDSheet, GameFont);
        }


    }
}
