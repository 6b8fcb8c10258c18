/*
 * Runs the hunting grounds (PVP) lobby as a small state machine, driven once per frame by
 * UpdateHuntingGrounds and DrawHuntingGrounds. The current state is held in the static
 * huntingGroundMode. A requested state waits in NextHuntingGroundsMode until the screen fade
 * reaches black, so screen swaps happen out of sight. After SetUpHuntingGrounds, the flow may open
 * with a trophy dice progress reveal, then shows the round select lobby, then a battle records
 * viewer that starts the battle game state. A float lerper slides a side screen (upgrade tree or
 * leaderboards) across the lobby, and GoBack leaves for the menu and world map.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;
using SEngine;
using SEngine.Localization;

using static PixelDice.HuntingGrounds_RoundSelectMode;
using PixelDice.Leaderboards;

namespace PixelDice
{
    /// <summary>
    /// States come in SetUp/steady pairs. On the next update, a SetUp state runs its one-off
    /// initialisation and then switches itself to the matching steady state.
    /// </summary>
    enum HuntingGroundsMode
    {
        ModeSelectSetUp,
        ModeSelect,
        BattleRecordsViewerPreBattleSetUp,
        BattleRecordsViewerPreBattle,
        WaitingForFrozenSetUp,
        WaitingForFrozen,
    }

    class HuntingGroundsManager
    {
        internal static bool WaitingForServerToRetrieveDiceCount;
        internal static bool WaitingForLeaderBoards;
        public LeaderboardViewManager leaderboardviewmanager;
        /// <summary>
        /// Horizontal position of the side screen. At the resting value of 1024 the lobby sits at
        /// offset 0 and no side screen is updated or drawn. At 0 the side screen is drawn at x 0
        /// and the lobby is pushed 1024 to the left.
        /// </summary>
        public LerpHandler_Float lateralLerperToRewards;

        private MultiplayerLoadingScreen multiplayerloadingscreen;

        /// <summary>
        /// Static, so a single value is shared by every instance. The constructor and
        /// SetUpHuntingGrounds reset it.
        /// </summary>
        internal static HuntingGroundsMode huntingGroundMode;
        /// <summary>
        /// Target state, copied into huntingGroundMode only once the screen fade has completed to
        /// black. The trophy reveal paths set both fields to the same value so that a finished fade
        /// cannot switch the mode back.
        /// </summary>
        internal static HuntingGroundsMode NextHuntingGroundsMode;

        HuntingGrounds_RoundSelectMode HuntingGroundSelect;
        PVP_localresultsController PVP_Ladder_localresults;


        internal static int RoundLevel;
        bool ExitingModeToMenu;

        CharacterQuickSelect quickselectHeroes;

        BattleRecord_ViewManager battleresults;

        PixelDice.PVP_UpgradeTree.UpgradeTreeManager treemanager;
        /// <summary>
        /// Latches the battle start, so a begin-battle press on later frames (while the fade runs)
        /// cannot repeat the save and the hero reset. Only SetUpHuntingGrounds clears it.
        /// </summary>
        bool GameSTartHasBeenTriggered;

       

        /// <summary>
        /// Chooses which side screen the lerper brings in: true for the upgrade tree, false for the
        /// leaderboards.
        /// </summary>
        bool TreeManagerActive_NotLeaderboards = false;
        PVP_Mode.TrophyDiceProgressUpdate trophydiceprogress;

        /// <summary>
        /// Clears PVPGameComplete, which the trophy reveal later reads to decide whether to ask for
        /// a battle record download. Starts both mode fields at ModeSelectSetUp so the first update
        /// builds the lobby.
        /// </summary>
        public HuntingGroundsManager()
        {
            PVP_GameManager.PVPGameComplete = false;
            RoundLevel = 0;
            HuntingGroundsManager.huntingGroundMode = HuntingGroundsMode.ModeSelectSetUp;
            HuntingGroundsManager.NextHuntingGroundsMode = HuntingGroundsMode.ModeSelectSetUp;
        }

        /// <summary>
        /// Prepares every sub-screen for a visit: PVP data, the optional reveal state, the upgrade
        /// tree, the resting lerper, round select, local ladder results, hero quick select and the
        /// loading-screen world. It must run before the first UpdateHuntingGrounds or
        /// DrawHuntingGrounds, which use these objects without null checks.
        /// </summary>
        public void SetUpHuntingGrounds(Player localplayer , int SelectedLocalPlayerID, ClsColour ClearScreenColour)
        {
            // The saved battle records are loaded before the reveal below downloads new ones into them.
            PVP_GameManager.SetUpPVP(localplayer.heroes[SelectedLocalPlayerID], localplayer);
            // && binds tighter than ||, so the PVP setup flag alone is enough to start the reveal.
            // Otherwise the reveal needs at least one multiplayer game played and an arrival from
            // the world map's trophy dice reveal. The arrival flag is cleared so the reveal shows
            // once per arrival.
            if (PVP_GameManager.ShowUpdatedFreezingMode || Player.Stat_AllTime_MultiplayerGamesPlayed > 0 && Game1.HasComeFromWorldMap_NewTrophyDiceReveal)
            {
                HuntingGroundsManager.huntingGroundMode = HuntingGroundsMode.WaitingForFrozenSetUp;
                HuntingGroundsManager.NextHuntingGroundsMode = HuntingGroundsMode.WaitingForFrozenSetUp;
                Game1.HasComeFromWorldMap_NewTrophyDiceReveal = false;
            }

            treemanager = new PVP_UpgradeTree.UpgradeTreeManager(localplayer);
            lateralLerperToRewards = new LerpHandler_Float();
            // With both targets at 1024 the lerper stays at rest, so no side screen runs until a
            // lobby button moves it.
            lateralLerperToRewards.SetLerp(true, 1024f, 1024f, 1f);

            GameSTartHasBeenTriggered = false;
            HuntingGroundSelect = new HuntingGrounds_RoundSelectMode();
            ExitingModeToMenu = false;
            PVP_Ladder_localresults = new PVP_localresultsController();
            PVP_Ladder_localresults.SetUpSCreen( );

            CreateUpHuntingGroundsDice(localplayer, SelectedLocalPlayerID);


            lateralLerperToRewards.SetLerp(true, 1024f, 1024f , 1f);
            HuntingGroundSelect.SetUpScrollingWorld(localplayer, ClearScreenColour , SelectedLocalPlayerID);

            ClearScreenColour.SetAllColours(0, 0, 0);
        }

        /// <summary>
        /// Rebuilds the hero quick-select strip for the given hero. The lobby update and draw use
        /// this strip.
        /// </summary>
        public void CreateUpHuntingGroundsDice(Player localplayer, int SelectedLocalPlayerID)
        {
            quickselectHeroes = new CharacterQuickSelect();
            quickselectHeroes.SetUpQuickSelect(localplayer, SelectedLocalPlayerID);

          
        }

        /// <summary>
        /// Runs one frame of the hunting grounds. All three out flags are reset to false on each
        /// call, and this method only ever raises BeginDownloadBattleRecords, which asks the caller
        /// to fetch battle records. The steps run in a fixed order: reveal, deferred mode switch,
        /// stamina, lobby or records viewer, then side screen. A state changed earlier in the frame
        /// is therefore handled later in the same frame.
        /// </summary>
        public void UpdateHuntingGrounds(float DeltaTime, Vector2[] MultiTouchTapArray
            , ScrollingBackground scrollingbackgroundformenu, ClsColour ClearScreenColour
            , Player localplayer, ScreenFade screenfade , ref int selectedHeroID, WorldMap worldmap, Game1 Game1Instance, PartyPortraits partyportraits, ref ContentManager MusicMngr
            , out bool PressedGoToLeaderboards, out bool PressedBeginBattle, out bool BeginDownloadBattleRecords, SpriteFont GameFont, Vector2[] multiTouchTouchLocations)
        {
            BeginDownloadBattleRecords = false;
            PressedGoToLeaderboards  = false;
            PressedBeginBattle = false;
            lateralLerperToRewards.UpdateLerpHandler(DeltaTime);

            // The loading-screen world behind the lobby animates only during the steady reveal
            // state and the steady lobby state.
            if (HuntingGroundsManager.huntingGroundMode == HuntingGroundsMode.WaitingForFrozen || HuntingGroundsManager.huntingGroundMode == HuntingGroundsMode.ModeSelect)
            {
                HuntingGroundSelect.UpdateScrollingWorld(DeltaTime);
            }

            //--------------------
            // trophy dice progress reveal
            //--------------------
            if (HuntingGroundsManager.huntingGroundMode == HuntingGroundsMode.WaitingForFrozenSetUp || HuntingGroundsManager.huntingGroundMode == HuntingGroundsMode.WaitingForFrozen)
            {
                // On the first reveal frame the progress display is built, then the mode moves to
                // the steady reveal state.
                if (huntingGroundMode == HuntingGroundsMode.WaitingForFrozenSetUp)
                {
                    trophydiceprogress = new PVP_Mode.TrophyDiceProgressUpdate( localplayer);
                    HuntingGroundsManager.huntingGroundMode = HuntingGroundsMode.WaitingForFrozen;
                }

               

                
                bool DownloadBattleRecords = false;
                bool QuitMatch = false;
                bool PassedScores = trophydiceprogress.UpdateDiceProgressUpdate(DeltaTime, MultiTouchTapArray, out DownloadBattleRecords, out QuitMatch, localplayer , GameFont, multiTouchTouchLocations);
                if (QuitMatch)
                {
                    GoBack(screenfade, Game1Instance, localplayer, worldmap, partyportraits);
                }
                if (DownloadBattleRecords)
                {
                    // A just-finished PVP game uses up the download request: its flag is cleared
                    // and no download is asked for. Otherwise the caller is told to download.
                    if (PVP_GameManager.PVPGameComplete)
                    {
                        PVP_GameManager.PVPGameComplete = false;
                    }
                    else
                    {
                        BeginDownloadBattleRecords = true;

                    }
                }
                // Once the scores have been shown, both mode fields move to ModeSelectSetUp, so
                // the lobby block below sets up and updates in this same frame.
                if (PassedScores)
                {
                    HuntingGroundsManager.huntingGroundMode = HuntingGroundsMode.ModeSelectSetUp;
                    HuntingGroundsManager.NextHuntingGroundsMode = HuntingGroundsMode.ModeSelectSetUp;
                }
              
            }

            // Deferred switch. Example: StartHuntingGroundsMode sets the next mode to
            // BattleRecordsViewerPreBattleSetUp and starts a fade. The records viewer takes over
            // only once that fade is fully black.
            if (screenfade.FadeToBlackComplete && HuntingGroundsManager.NextHuntingGroundsMode != HuntingGroundsManager.huntingGroundMode)
            {
                HuntingGroundsManager.huntingGroundMode = HuntingGroundsManager.NextHuntingGroundsMode;
            }

            {

                // Holds the player's readiness from before this frame's stamina update.
                // UpdateLobby compares it with the flag after the update to catch the frame where
                // readiness arrives.
                bool staminamet = UpdatePVPPlayerStamina(localplayer);

                //----------------------------------
                // Players Main State
                //----------------------------------
                #region
                if (HuntingGroundsManager.huntingGroundMode == HuntingGroundsMode.ModeSelectSetUp || HuntingGroundsManager.huntingGroundMode == HuntingGroundsMode.ModeSelect)
                {

                    if (HuntingGroundsManager.huntingGroundMode == HuntingGroundsMode.ModeSelectSetUp)
                    {
                        SetUpLobby(scrollingbackgroundformenu , ClearScreenColour, localplayer , ref selectedHeroID);
                    }
                    //Player is at the Mode Select screen.
                    UpdateLobby(DeltaTime, MultiTouchTapArray, localplayer , ref selectedHeroID, scrollingbackgroundformenu, screenfade, worldmap, Game1Instance, ref MusicMngr, partyportraits , staminamet);
                }
                if (HuntingGroundsManager.huntingGroundMode == HuntingGroundsMode.BattleRecordsViewerPreBattleSetUp
                   || HuntingGroundsManager.huntingGroundMode == HuntingGroundsMode.BattleRecordsViewerPreBattle)
                {
                    // The setup frame builds the viewer and starts the fade back in from black.
                    if (HuntingGroundsManager.huntingGroundMode == HuntingGroundsMode.BattleRecordsViewerPreBattleSetUp)
                    {
                        SetUpPreBattle_BattleRecordsViewer(localplayer);
                        screenfade.BeginFade(false);
                    }
                    UpdatePreBattle_BattleRecordsViewer(DeltaTime, MultiTouchTapArray, localplayer, ref selectedHeroID, screenfade, Game1Instance, worldmap, partyportraits);
                }
                #endregion

                //----------------------------------
                // Player moving to LeaderBoards Screen
                //----------------------------------
                if (lateralLerperToRewards.Value != 1024f)
                {
                    // Any value other than the resting 1024 means a side screen is showing or
                    // moving, so it receives input this frame.
                    UpdateScreenLerpBackFromLeaderBoardsOrPVPUpgradeTree(DeltaTime, MultiTouchTapArray, localplayer, Game1Instance);
                }

            }



        }

        /// <summary>
        /// Leaves the hunting grounds: fades to black, sets the menu as the next game state, hides
        /// the please-wait message, forces the map icon to zoom out and hands control back to the
        /// world map. The reveal's quit, the lobby's back button and the records viewer's collect
        /// event all use it.
        /// </summary>
        private void GoBack(ScreenFade screenfade, Game1 Game1Instance, Player localplayer, WorldMap worldmap, PartyPortraits partyportraits)
        {
            screenfade.BeginFade(true);
            ExitingModeToMenu = true;

            Game1.nextgamestate = GameState.Menu;
            PleaseWaitMessage.DrawMessage = false;
            MapIconButton.ForceZoomOut = true;

            worldmap.GoBackFromMissionsToMap(Game1Instance, localplayer, partyportraits);
        }
        /// <summary>
        /// Draws back to front: loading-screen world, lobby, battle records, side screen, and last
        /// the trophy reveal so it covers everything else. Example: at a lerper value of 512, the
        /// lobby is drawn at x offset 512 − 1024 = −512, and the leaderboard at x 512.
        /// </summary>
        public void DrawHuntingGrounds(ScrollingBackground scrollingbackgroundformenu, SpriteBatch pointspritebatch
            , Texture2D SpriteSheet
            , SpriteFont GameFont, Texture2D HUDSheet , Texture2D DungeonTiles
            , Player localplayer, int SelectedHeroID , SpriteBatch pointspritebatchtoplayer )
        {

            if (HuntingGroundsManager.huntingGroundMode == HuntingGroundsMode.WaitingForFrozen || HuntingGroundsManager.huntingGroundMode == HuntingGroundsMode.ModeSelect)
            {
                HuntingGroundSelect.DrawScrollingWorld(pointspritebatch, SpriteSheet, GameFont, DungeonTiles);
            }


            //----------------------------------
            // Player moving to LeaderBoards Screen
            //----------------------------------

            if (HuntingGroundsManager.huntingGroundMode == HuntingGroundsMode.ModeSelect)
            {
                HuntingGroundSelect.DrawNewRoundSelectScreen(scrollingbackgroundformenu  , pointspritebatch, SpriteSheet, GameFont , DungeonTiles, HUDSheet, localplayer, new Vector2(lateralLerperToRewards.Value - 1024f, 0));
                quickselectHeroes.DrawCharacterQuickSelect(pointspritebatch, SpriteSheet, GameFont, localplayer, SelectedHeroID, new Vector2(lateralLerperToRewards.Value - 1024f, 0)  );
            }

            if (HuntingGroundsManager.huntingGroundMode == HuntingGroundsMode.BattleRecordsViewerPreBattle)
            {
                battleresults.DrawBattleRecords(pointspritebatch, SpriteSheet, GameFont);
            }

            if (lateralLerperToRewards.Value != 1024f)
            {
                if (TreeManagerActive_NotLeaderboards)
                {
                    treemanager.DrawTreeManager(pointspritebatch, SpriteSheet, GameFont, lateralLerperToRewards.Value, pointspritebatchtoplayer, HUDSheet, localplayer);
                }
                else
                {
                    leaderboardviewmanager.DrawLeaderboard( pointspritebatch,  SpriteSheet,  GameFont, new Vector2(lateralLerperToRewards.Value, 0) , HUDSheet);

                }
            }
            if (HuntingGroundsManager.huntingGroundMode == HuntingGroundsMode.WaitingForFrozen)
            {     
                trophydiceprogress.DrawDiceProgressUpdate(pointspritebatch, GameFont, SpriteSheet, HUDSheet, localplayer);                
            }
          
        }
        /// <summary>
        /// Builds the records viewer for this visit and moves straight to the steady viewer state.
        /// </summary>
        private void SetUpPreBattle_BattleRecordsViewer(Player localplayer)
        {
            battleresults = new BattleRecord_ViewManager();
            battleresults.SetUpBattleRecords(localplayer);
            HuntingGroundsManager.huntingGroundMode = HuntingGroundsMode.BattleRecordsViewerPreBattle;
        }
        /// <summary>
        /// Reads ReturnedFromPVPBattle before the stamina timer update runs and returns that
        /// earlier value, so the caller can detect a change made by the update.
        /// </summary>
        private bool UpdatePVPPlayerStamina(Player localplayer)
        {
            bool returnedFromPVPBattle = localplayer.ReturnedFromPVPBattle;
            StaminaManager.UpdateHeroStaminaTimerAndStatus(localplayer);
            return returnedFromPVPBattle;
        }

        private void UpdatePreBattle_BattleRecordsViewer(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, ref int selectedHeroID, ScreenFade screenfade, Game1 Game1Instance , WorldMap worldmap, PartyPortraits partyportraits)
        {                            
            bool PressedBeginBattle = false; ;
            bool collectEventConditionMet = false;
            battleresults.UpdateBattleRecords(DeltaTime, MultiTouchTapArray, out PressedBeginBattle, localplayer.heroes[selectedHeroID], localplayer, out collectEventConditionMet, selectedHeroID);
                            
            bool clickedOnBUtton = false;
            if (PressedBeginBattle )
            {
                clickedOnBUtton = true;
            }
            // Only the first press starts a battle. The fade, the switch to game set-up with PVP
            // active, the battle timestamp from the server-corrected clock, the save and the hero
            // reset run once per SetUpHuntingGrounds.
            if (clickedOnBUtton && !GameSTartHasBeenTriggered)
            {             
                  
                GameSTartHasBeenTriggered = true;
                screenfade.BeginFade(true);
                Game1.nextgamestate = GameState.GameSetUp;
                Game1.PVP_Active = true;
                PleaseWaitMessage.DrawMessage = false;
                bool timever = true;
                localplayer.TimeSinceLastPVPBattle = localplayer.stats.GetServerCorrectDateTime(out timever, false);

                // The save happens after the timestamp is set, so the saved player holds the time
                // of this battle.
                SaveLoad.SaveThisPlayer(localplayer, 0);
              localplayer.heroes[selectedHeroID].ResetForGame();
                DailyDungeon.DailyDungeonActive = false;
            }

            // When the records viewer reports its collect condition, the back sound plays and the
            // player leaves the same way as with the back button.
            if (collectEventConditionMet)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Back);
                GoBack(screenfade, Game1Instance, localplayer, worldmap, partyportraits);
            }

        }

        /// <summary>
        /// Sends input to whichever side screen is active, and that screen reports when the player
        /// asks to return. The return lerp heads back to the resting 1024. The status bar, slid off
        /// when the side screen opened, is rebuilt.
        /// </summary>
        private void UpdateScreenLerpBackFromLeaderBoardsOrPVPUpgradeTree(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, Game1 Game1Instance)
        {
            bool goBack;
            if (TreeManagerActive_NotLeaderboards)
            {
                goBack = treemanager.UpdateTreeManager(DeltaTime, lateralLerperToRewards.Value, MultiTouchTapArray, localplayer, Game1Instance.DragActive
                    , Game1Instance.DragVectorThisFrame, Game1Instance.ReleaseTapArray  , Game1.GameFont
                    );
            }
            else
            {
                
                goBack = leaderboardviewmanager.UpdateLeaderboardsManager(MultiTouchTapArray, DeltaTime, Game1Instance.DragActive, Game1Instance.DragVectorThisFrame, new Vector2(lateralLerperToRewards.Value, 0), localplayer);

            }

            if (goBack)
            {
                lateralLerperToRewards.SetLerp(false, 1024f, 0, 5);
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                HuntingGroundSelect.SetUpStatusBar();
            }
        }
        //----------------------------------
        // New Player Hunting Grounds Functions
        //----------------------------------
        public void SetUpLobby(ScrollingBackground scrollingbackgroundformenu, ClsColour ClearScreenColour, Player localplayer, ref int selectedHeroID)
        {
            // Builds the round select screen for the selected hero, then moves to ModeSelect, so
            // this runs once for each ModeSelectSetUp.
            HuntingGroundSelect.SetUpNewRoundSelectScreen(scrollingbackgroundformenu, ClearScreenColour , localplayer , selectedHeroID);
            HuntingGroundsManager.huntingGroundMode = HuntingGroundsMode.ModeSelect;
            
        }

        /// <summary>
        /// Runs one lobby frame. The buttons are rebuilt when the hero changes and when the player
        /// becomes ready, because the centre button depends on both. LocalplayerIsReady is the
        /// readiness from before this frame's stamina update: if it was false and
        /// ReturnedFromPVPBattle is now true, the countdown button is replaced.
        /// </summary>
        public void UpdateLobby(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, ref int selectedHeroID, ScrollingBackground scrollingbackgroundformenu, ScreenFade screenfade , WorldMap worldmap , Game1 Game1Instance
                , ref ContentManager MusicMngr, PartyPortraits partyportraits, bool LocalplayerIsReady)
        {
            bool switchedheroes = quickselectHeroes.UpdateCharacterSelect(DeltaTime, MultiTouchTapArray, ref selectedHeroID);
            if (switchedheroes)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                HuntingGroundSelect.buttons.SetUpHuntingButtons(localplayer, selectedHeroID);
            }

          

            if (!LocalplayerIsReady )
            {
                if ( localplayer.ReturnedFromPVPBattle)
                {
                    HuntingGroundSelect.buttons.SetUpHuntingButtons(localplayer, selectedHeroID);

                }
            }

            PVP_Ladder_localresults.UpdatePVPLocalResultsLadder(DeltaTime);

            ButtonResult resultOfClick = ButtonResult.None;
            // The lobby is hit-tested at the lerper value minus 1024, so its buttons move with it
            // while a side screen slides in.
            bool ButtonClicked = HuntingGroundSelect.UpdateNewRoundSelectScreen(DeltaTime, MultiTouchTapArray, scrollingbackgroundformenu, out resultOfClick, localplayer, selectedHeroID, new Vector2(lateralLerperToRewards.Value - 1024f, 0));
            if (ButtonClicked)
            {
                if (resultOfClick == ButtonResult.GoBack)
                {
                    GoBack(screenfade, Game1Instance, localplayer, worldmap, partyportraits);
                    MusicManager.playsong(SongTitle.BocBoc, ref MusicMngr, false);
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                }
                else if (resultOfClick == ButtonResult.StartHuntingGroundsMode)
                {

                        // Starts the battle flow. The fade to black lets the deferred switch in
                        // UpdateHuntingGrounds open the battle records viewer.
                        Game1.PVP_Active = true;
                        screenfade.BeginFade(true);
                        HuntingGroundsManager.NextHuntingGroundsMode = HuntingGroundsMode.BattleRecordsViewerPreBattleSetUp;
                        Game1.nextgamestate = GameState.HuntingGrounds;
                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                }
                else if (resultOfClick == ButtonResult.GoToTrophyRewards)
                {
                    // A new tree manager is built from the player each time the tree opens. The
                    // lerper then heads to 0 to bring the tree in.
                    TreeManagerActive_NotLeaderboards = true;
                    lateralLerperToRewards.SetLerp(false, 0, 0, 5);
                    treemanager = new PVP_UpgradeTree.UpgradeTreeManager(localplayer);
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                }
                else if (resultOfClick == ButtonResult.GoToLeaderboards)
                {
                    // The leaderboards reuse leaderboardviewmanager as it stands; only the lerper
                    // target changes.
                    TreeManagerActive_NotLeaderboards = false;
                    lateralLerperToRewards.SetLerp(false, 0, 0, 5);
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);

                }

            }
        }
    }
}
