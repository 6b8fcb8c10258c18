/*
 * Draws the in-game screen each frame, sets up each new dungeon room, runs the intro that brings
 * the camera and monsters into place, and builds the dice rolled during turns. SetUpDungeon runs
 * at the start of a room. It advances CurrentRoom, chooses the banner text and whether the room is
 * a combat, treasure, story or boss room, sets gameroundstate to DungeonIntro and fixes the camera
 * targets. UpdateDungeonIntro then advances, frame by frame, from hero arrival and pet spawning
 * through camera zoom and monster release to the next round-setup state. The methods coordinate
 * through shared Game1 fields: gameroundstate, TreasureRoomActiveNow, StoryRoomActiveNow,
 * MonstersOn, the banner objects and the WorldOriginandScale/TargetWorldOriginandScale camera
 * pair, which SetWorldOriginAndScale resets.
 */
namespace PixelDice
{
	using System;
	using System.Collections.Generic;
	using Microsoft.Xna.Framework;
	using MonoGame.Framework.Utilities;
	using PixelDice.EventDungeons;
	using PixelDice.FreedomRoom;
	using PixelDice.RiskyTower;
	using PixelDice.PVP_UpgradeTree;
	using SEngine.Localization;
	using PixelDice.PVP_Mode;
	using System.Linq;
	using SEngine;
    using PixelDice.PVP_BattleIntro;

	public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Issues the frame's draw calls in a fixed order: dungeon tiles, room-specific content,
        /// monsters, hero, effects and coins, HUD, popups, dice, the room banner, state-specific
        /// screens, and finally either the in-game controls layer or the pause screen. Most blocks
        /// are gated by gameroundstate or a room flag, so each room type only shows its own pieces.
        /// </summary>
        public void DrawGameLoop()
        {
            // A new empty list is made every frame, so no health bar position from the previous
            // frame carries over.
            HealthBarLocations = new List<Vector2>();

            // The dungeon tiles are skipped while the risky tower treasure room is up, because
            // that room draws its own scene.
            if ( !RiskyTowerTreasureRoom.RiskyTreasureRoomActive )
                dungeon.DrawDungeon( AssetContainer.pointspritebatch, DungeonTiles );

            if ( PVP_Active )
            {
                pvp_trphyChestManager.DrawTrophyManager( AssetContainer.pointspritebatch, AssetContainer.SpriteSheet );
            }

            // Criticals appear only in PVP, and are hidden while paused, while the phoenix popup
            // is open or after a death game over.
            if ( ( !GamePaused ) && ( !PheonixUpPopUpButton.PhoenixPopUpActive ) && gameroundstate != GameRoundState.GamePlayOverFromDeath && PVP_Active )
            {
                pvp_criticalManager.DrawCriticals( AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, GameFont, HUDSheet );
            }

            // The treasure room is drawn when either the round state or the TreasureRoomActiveNow
            // flag says so, except inside a freedom room.
            if ( gameroundstate == GameRoundState.TreasureRoom || TreasureRoomActiveNow )
            {
                if ( !FreedomRoomActive )
                    treasureroom.DrawTreasureRoom( AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, AssetContainer.blendbatch, GameFont, AssetContainer.pointspritebatchtoplayer, HUDSheet, localplayer, AssetContainer.TowerSheet );
            }

            // In treasure rooms the coins are drawn here, before the hero. In other rooms they are
            // drawn further down, after the hero.
            if ( TreasureRoomActiveNow )
            {
                foreach ( Coins C in coins )
                {
                    C.DrawCoins( AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, false );
                }
            }

            if ( gameroundstate == GameRoundState.StoryRoom )
            {
                storymanager.DrawStoryRoom( AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, HUDSheet, GameFont, AssetContainer.pointspritebatchtoplayer );
            }

            // SkipResetOfDungeon keeps the monsters visible even when MonstersOn is false. The
            // damage overlay uses the same suppression conditions as the controls layer near the
            // end of this method.
            if ( ( MonstersOn || PVP_Active ) || Dungeon.SkipResetOfDungeon )
            {
                if ( ( !GamePaused ) && ( !PheonixUpPopUpButton.PhoenixPopUpActive ) && gameroundstate != GameRoundState.GamePlayOverFromDeath && gameroundstate != GameRoundState.ActivateShuffle_Purchase && !InGamePremiumPurchase.PremiumPopUpActive )
                {
                    CharacterDamagePercentOverlay.DrawDamagePercentageOverLay( AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, GameFont );
                }
                DrawMonsters();  //if we need post processing we will put some of the draw monsters in the dungone and some in monsterscontroller
            }

            //Player Sprite and Hud is drawn here
            if ( !FreedomRoomActive )
            {
                // The hero is drawn with the world-space batch, and the player-space batch is
                // passed along, presumably for HUD parts.
                localplayer.heroes[SelectedLocalPlayerID].DrawSmartObject( AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, AssetContainer.pointspritebatchtoplayer, GameFont, TreasureRoomActiveNow, HUDSheet, CurrentNumberOfMonstersAlive );
            }

            if ( gameroundstate == GameRoundState.TreasureRoom || TreasureRoomActiveNow )
            {
                // The risky tower treasure room has a second pass drawn after the hero, so these
                // sprites layer over it. It is null-checked because the treasure room may not have
                // created it.
                if ( RiskyTowerActive && treasureroom.riskyTowerTreasureRoom != null )
                {
                    treasureroom.riskyTowerTreasureRoom.DrawRiskyAfterHero( AssetContainer.pointspritebatch, AssetContainer.TowerSheet, AssetContainer.SpriteSheet, AssetContainer.pointspritebatchtoplayer );
                }
            }

            // Outside treasure rooms, the health-up effect and the coins are drawn after the hero.
            if ( !TreasureRoomActiveNow )
            {
                healthupeffect.DrawHealthEffect( AssetContainer.pointspritebatch, AssetContainer.SpriteSheet );

                foreach ( Coins C in coins )
                {
                    C.DrawCoins( AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, false );
                }
            }

            DrawHud();

            if ( ShufflePopUp != null )
            {
                ShufflePopUp.DrawShufflePopUp( AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, GameFont, HUDSheet, localplayer );
            }

            pheonixUpPopUp.DrawPheonixUpPopUp( AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, GameFont, HUDSheet );

            if ( gameroundstate == GameRoundState.ActivateInGamePremiumPurchase )
            {
                ingame_uncutdice_premiumpurchase.DrawInGamePremiumPurchase( AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, GameFont );
            }

            // Dice exist only once SetUpNewDice or CreateDiceForGameandMenu has filled Gamedice.
            // Until then nothing is drawn.
            if ( Gamedice != null )
            {
                DrawDice();
            }

            if ( gameroundstate == GameRoundState.PVP_DiceStakes )
            {
                stakesmanager.DrawPVPInroManager( AssetContainer.SpriteSheet, AssetContainer.pointspritebatchtoplayer, GameFont );
            }

            if ( gameroundstate == GameRoundState.PlayerAttack || gameroundstate == GameRoundState.AIAttacking )
            {
                DrawPlayerAttack();
            }

            // The room banner is shown only while its fade alpha is positive, and
            // UpdateDungeonRoomNumberGameObject fades it to zero. For example, with a reference
            // height of 720 the text sits at y 72, or at y 144 in a revenge battle.
            if ( DungeonRoomNumberGameObject.fAlpha > 0f )
            {
                // NOTE: The vertical position of the text depends upon whether it's a pvp revenge battle
                // The revenge message causes the text to wrap onto a second line
                float droomNumberVsVerticalPosition = (ReferenceScreenRes.Y * 0.10f);
                if ( PVP_Active && PVP_Mode.PVPBattleRecord_Manager.ThisIsARevengeBattle )
                {
                    droomNumberVsVerticalPosition = (ReferenceScreenRes.Y * 0.2f);
                }

                // This draws the teletext's current builder contents, which reveal over time,
                // centred horizontally. Both size and position are scaled by the ultrawide
                // multipliers.
                TextFunctions.DrawJustifiedText( Convert.ToString( DungeonRoomNumberTeleText.builder ), 7f * SEngine.Sengine.UltraWideSreenDownardsMultiplier, new Vector2( ReferenceScreenRes.X * 0.5f, droomNumberVsVerticalPosition * SEngine.Sengine.UltraWideSreenUpwardsMultiplier ), Color.Goldenrod, DungeonRoomNumberGameObject.fAlpha, GameFont, AssetContainer.pointspritebatchtoplayer, true, true, DungeonRoomNumberTeleText.TargetString );
            
                // OpponentLevel stays -1 unless SetUpDungeon found a PVP opponent, so this line
                // appears only in the first PVP room. It sits 45 units below the banner before
                // scaling.
                if(PVP_Active && CurrentRoom == 1 && OpponentLevel != -1)
                {
                    TextFunctions.DrawJustifiedText( Localization.GetText(2020)+ OpponentLevel, 5f * SEngine.Sengine.UltraWideSreenDownardsMultiplier, new Vector2( ReferenceScreenRes.X * 0.5f, (droomNumberVsVerticalPosition+45) * SEngine.Sengine.UltraWideSreenUpwardsMultiplier ), Color.Goldenrod, DungeonRoomNumberGameObject.fAlpha, GameFont, AssetContainer.pointspritebatchtoplayer, true, true);
                }

            }


            if ( gameroundstate == GameRoundState.MonsterCaptured )
            {
                capturedenemysequence.DrawCapturedEnemySequence( AssetContainer.pointspritebatchtoplayer, AssetContainer.blendbatch, AssetContainer.SpriteSheet, GameFont );
            }

            if ( gameroundstate == GameRoundState.FreedomRoom )
            {
                freedomeroommanager.DrawFreedomRoomManager( AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, GameFont, HUDSheet );
            }

            if ( gameroundstate == GameRoundState.PVP_EarnedTrophies )
            {
                gettrophydicedisplay.DrawTrophyDiceRewardScreen( AssetContainer.pointspritebatchtoplayer, GameFont );
            }

            if ( true )
            {
                poisoneffect.DrawPoisonDeathEffect( AssetContainer.pointspritebatch, AssetContainer.SpriteSheet );
            }

            if ( gameroundstate == GameRoundState.AISkippingTurn )
            {
                turnskip.DrawTurnSkip( AssetContainer.pointspritebatchtoplayer, GameFont );
            }

            if ( gameroundstate == GameRoundState.Specials )
            {
                specials_ontroller.DrawSpecialsController( AssetContainer.pointspritebatch, AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, GameFont );
            }

            if ( gameroundstate == GameRoundState.GamePlayOverFromDeath )
            {
                gameoverevent.DrawGameOver( GameFont, AssetContainer.pointspritebatch, AssetContainer.SpriteSheet );
            }


            // This is the controls layer: coin counter, risky dice, pause button, tutorial hand
            // and overlay. The else branch runs when any condition here fails. Its own check
            // excludes every failure except GamePaused, so the pause screen appears only when
            // pausing is the reason and no overlay is active.
            if ( ( !GamePaused ) && ( !PheonixUpPopUpButton.PhoenixPopUpActive ) && gameroundstate != GameRoundState.GamePlayOverFromDeath && gameroundstate != GameRoundState.ActivateShuffle_Purchase && !InGamePremiumPurchase.PremiumPopUpActive )
            {
                gameloopcoincounter.DrawGameCoins( AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, GameFont );
                
                riskydicecontroller.DrawRiskyDice( AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet );

                // The pause button is hidden in freedom, treasure and story rooms, and whenever an
                // overlay mode is set.
                if ( GameOverlayController.gameloopOverLayMode == GameLoopOverLayMode.None && !FreedomRoomActive && !TreasureRoomActiveNow && !StoryRoomActiveNow)
                {
                    pausemanager.DrawPauseButton( AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet );
                }

                tutorialhand.DrawTutorialHand( AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, GameFont );
                this.gameOverlaycontroller.DrawGameOverlay( AssetContainer.pointblendbatch, GameFont, AssetContainer.SpriteSheet, AssetContainer.blendbatch, AssetContainer.pointspritebatchtoplayer, this );
                this.DrawTutorial( false );
            }
            else
            {
                if ( !PheonixUpPopUpButton.PhoenixPopUpActive && GameOverlayController.gameloopOverLayMode == GameLoopOverLayMode.None && gameroundstate != GameRoundState.GamePlayOverFromDeath && gameroundstate != GameRoundState.ActivateShuffle_Purchase && !InGamePremiumPurchase.PremiumPopUpActive )
                {
                    pausemanager.DrawPauseSCreen( Game1.screenfade, AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, HUDSheet, GameFont, localplayer, SelectedLocalPlayerID );
                }
            }
        }

        /// <summary>
        /// Prepares the next room. It resets per-room flags, reads the chest and story checks,
        /// fixes the room count for special modes, increments CurrentRoom, picks the banner and
        /// room type, then places the hero, camera and monsters. The order matters: CurrentRoom is
        /// compared after the increment, and later steps read TreasureRoomActiveNow as changed by
        /// the risky tower check.
        /// </summary>
        public void SetUpDungeon()
        {
            MonsterCatcherRoundHasBeenActivated = false;

            // The pause menu's speed-up toggle is copied once per room, so a change made mid-room
            // takes effect at the next room.
            usePauseScreenSpeedUp = PauseScreen.pauseMenuSpeedUpPressed;

            healthupeffect.ResetHeathEffect();
            WaitForFadeBeforeGoingToDungeonIntroSetUp = false;

            if ( PVP_Active )
            {
                SetUpDungeonForPVP();
            }

            // The camera's vertical origin is reset on both the current and the target values, so
            // it starts the room without a vertical lerp.
            TargetWorldOriginandScale.Y = -96f;//for 2 tiles
            WorldOriginandScale.Y = -96f;

            // Clearing ZoomSet lets UpdateDungeonIntro run its one-time zoom again for this room.
            ZoomSet = false;//for 2 tiles

            drawattack = true;
            BossActiveNow = false;

            bool ThisLevelIsATreasureRoom = false;
            bool WillBeBossLevel = false;
            // The chest count is returned directly, and the treasure-room and boss-level flags
            // come back through the out parameters.
            int CurrentChestCount = TreasureChest.GetIfRoomIsTreasureRoom_AndChestCount( localplayer, out ThisLevelIsATreasureRoom, out WillBeBossLevel );

            StoryRoomActiveNow = StoryCheck.CheckLevelCompleteForStory( ActiveevelNow );

            // This is taken before the tutorial override below can change
            // ThisLevelIsATreasureRoom, so the HUD flag reflects only the chest check.
            IsTreassureRoomForHUD = ThisLevelIsATreasureRoom; //if next round is a treasure round there wont be half a heart up until this round winds down


            if ( PVP_Active )
            {
                SetUpDungeonForPVP();
                // PVP is always a single room.
                MaximumRoomsOnThisLevel = 1;
            }

            if ( GameFlags.InNetherRealmLegendOfEvil )
            {
                // Event dungeons take their room count from the event data. Otherwise, the first
                // room of level 0 and the listed tutorial states force a treasure room. The item
                // tutorial, past its first room, becomes a single combat room instead.
                MaximumRoomsOnThisLevel = EventDungeonData.GetRoomCount();
            }
            else if ( ( ActiveevelNow == 0 && CurrentRoom == 0 ) || ( Game1.tutorialmode == ActiveTutorialMode.Menu_PlayerDeadMessage2 || TutoialForItemsActive ) )
            {
                ThisLevelIsATreasureRoom = true;
                if ( TutoialForItemsActive && CurrentRoom > 0 )
                {
                    MaximumRoomsOnThisLevel = 1;
                    ThisLevelIsATreasureRoom = false;
                }
            }

            // The increment comes before the banner choice, so every comparison below uses the
            // room being entered. For example, starting from 0, the first room is checked as 1.
            CurrentRoom++;

            float tTeleTextTime = 0.05f;

            //Set Opponent LEvel to invalid value.This is only to show the level of the opponent in PVP mode.
            OpponentLevel = -1;
            // This chain picks one banner, and the first matching branch wins. In PVP the maximum
            // is 1, so only the opponent's name and level are set up here.
            if ( Game1.PVP_Active && CurrentRoom <= MaximumRoomsOnThisLevel )
            {
                DungeonRoomNumberTeleText = new TeleText( PVP_GameManager.OpponentDisplayName, tTeleTextTime, 0.5f, false );
                OpponentLevel = PVP_GameManager.PVPOpponentHero.battledata.CurrentXPLevel;
            }
            else if ( ( CurrentRoom == MaximumRoomsOnThisLevel && !ThisLevelIsATreasureRoom ) || ( ( CurrentRoom == MaximumRoomsOnThisLevel - 1 && WillBeBossLevel ) || ( RiskyTowerActive && ( CurrentRoom <= MaximumRoomsOnThisLevel && !StoryRoomActiveNow ) ) ) )
            {
                // A room is a boss room when it is the last room and not a treasure room, or the
                // second-to-last room when WillBeBossLevel is set. Every non-story risky tower
                // room within the count also qualifies. For example, with 5 rooms and
                // WillBeBossLevel set, room 4 is the boss.
                BossActiveNow = true;

                if ( RiskyTowerActive )
                {
                    // Risky tower banners append the room number to the localized text.
                    DungeonRoomNumberTeleText = new TeleText( Localization.GetText( 1490 ) + CurrentRoom, tTeleTextTime, 0.5f, false );
                }
                else
                {
                    //boss round text is colored at the end
                    DungeonRoomNumberTeleText = new TeleText( Localization.GetText( 1491 ), tTeleTextTime, 0.5f, false );
                }
            }
            else if ( StoryRoomActiveNow && CurrentRoom == MaximumRoomsOnThisLevel + 2 )
            {
                // A story room two past the maximum gets a blank banner.
                DungeonRoomNumberTeleText = new TeleText( " ", tTeleTextTime, 0.5f, false );
            }
            else if ( StoryRoomActiveNow && RiskyTowerActive )
            {
                DungeonRoomNumberTeleText = new TeleText( Localization.GetText( 1496 ), tTeleTextTime, 0.5f, false );
            }
            else if ( FreedomRoomActive )
            {
                DungeonRoomNumberTeleText = new TeleText( Localization.GetText( 1492 ), tTeleTextTime, 0.5f, false );
            }
            else if ( ThisLevelIsATreasureRoom )
            {
                StoryRoomActiveNow = false;
                // A treasure room clears the story flag before it is set up with the chest count
                // found above.
                treasureroom.SetUpTreasureRoom( CurrentChestCount, 0, Rnd, localplayer, GameFont, SelectedLocalPlayerID, this, ref MusicMngr );
                DungeonRoomNumberTeleText = new TeleText( Localization.GetText( 1493 ), tTeleTextTime, 0.5f, false );
            }
            else
            {
                // Passing the room count ends the level by switching gamestate to the quest
                // results. For example, with 5 rooms, entering room 6 lands here.
                if ( CurrentRoom > MaximumRoomsOnThisLevel )
                {
                    gamestate = GameState.QuestResultsSetUp;
                    DungeonRoomNumberTeleText = new TeleText( Localization.GetText( 1494 ), tTeleTextTime, 0.5f, false );
                }
                else
                {
                    DungeonRoomNumberTeleText = new TeleText( Localization.GetText( 1495 ) + CurrentRoom, tTeleTextTime, 0.5f, false );
                }
            }

            // The banner gets a new fade object, which UpdateDungeonRoomNumberGameObject fades out
            // once the teletext finishes.
            DungeonRoomNumberGameObject = new GameObject();
            DungeonRoomNumberGameObject.SetAllColours( 0f, 0f, 0f );
            DungeonRoomNumberGameObject.SetAlpha( false, 1.0f, 1f, 1f );
            gameroundstate = GameRoundState.DungeonIntro;
            SetUpNewDungeon();

            // note: this needs to happen before petmonsters.setupnewdungeon
            localplayer.heroes[SelectedLocalPlayerID].ResetPlayerForNewRoom();

            // A combat room spawns monsters and sets the camera's target zoom (Z) to 0.5. Any
            // other room becomes a treasure room, and the hero is sent to world position (100, 0).
            if ( ( !ThisLevelIsATreasureRoom && CurrentRoom <= MaximumRoomsOnThisLevel ) || DailyDungeon.DailyDungeonActive || PVP_Active || ( RiskyTowerActive && !ThisLevelIsATreasureRoom ) )
            {
                TreasureRoomActiveNow = false;
                SetUpMonsters();
                TargetWorldOriginandScale = new Vector3( TargetWorldOriginandScale.X + 300f, TargetWorldOriginandScale.Y, 0.5f );
            }
            else
            {
                TreasureRoomActiveNow = true;
                localplayer.heroes[SelectedLocalPlayerID].SetTargetWorldPosition( new Vector2( 100f, 0f ) );
            }

            // && binds tighter than ||, so this reads as (story and room == max + 2) or (story and
            // risky tower). Any other story flag is cleared here.
            if ( StoryRoomActiveNow && CurrentRoom == MaximumRoomsOnThisLevel + 2 || ( StoryRoomActiveNow && RiskyTowerActive ) )
            {
                StoryRoomActiveNow = true;
                TreasureRoomActiveNow = false;
            }
            else if ( StoryRoomActiveNow )
            {
                StoryRoomActiveNow = false;
            }

            // The opponent flag is reset every room. Only the risky tower treasure branch below
            // sets it again.
            localplayer.heroes[SelectedLocalPlayerID].IsOpponnet = false;

            //Every five round combat
            if ( Game1.RiskyTowerActive && !this.TreasureRoomActiveNow && !Game1.RiskyTowerResumed )
            {
                // Every fifth risky tower room inserts a treasure room first. For example,
                // arriving at room 6 with 0 rooms visited: (6 - 1) % 5 == 0 and 0 + 1 < 6, so
                // CurrentRoom drops to 5 and visited becomes 5. The next call reaches 6 again,
                // finds 5 + 1 < 6 false, and fights. Room 1 never triggers, because 0 + 1 < 1 is
                // false.
                if ( ( CurrentRoom - 1 ) % 5 == 0 && RiskyTowerTreasureRoom.TreasureRoosVisitied + 1 < CurrentRoom )
                {
                    CurrentRoom--;

                    RiskyTowerTreasureRoom.TreasureRoosVisitied = CurrentRoom;
                    this.TreasureRoomActiveNow = true;
                    RiskyTowerTreasureRoom.RiskyTreasureRoomActive = true;

                    localplayer.heroes[SelectedLocalPlayerID].SetTargetWorldPosition( new Vector2( 100f, 0f ) );
                    Game1.StoryRoomActiveNow = false;
                    treasureroom.SetUpTreasureRoom( CurrentChestCount, 0, Rnd, localplayer, GameFont, SelectedLocalPlayerID, this, ref MusicMngr );
                    DungeonRoomNumberTeleText = new TeleText( Localization.GetText( 1497 ), tTeleTextTime, 0.5f, false );

                    if ( !PixelDice.RiskyTower.Tower.UsingPlatformOnTheRight )
                    {
                        // With the tower platform on the left, the hero is flagged as an opponent
                        // and placed at the screen width times the target zoom.
                        localplayer.heroes[SelectedLocalPlayerID].IsOpponnet = true;
                        localplayer.heroes[SelectedLocalPlayerID].vLocation.X = ( ReferenceScreenRes.X ) * TargetWorldOriginandScale.Z;
                    }
                }
            }

            // Monster count and height read the final TreasureRoomActiveNow, so this must come
            // after the risky tower check.
            dungeon.SetMonsterCount_and_Height( localplayer, monsters, Rnd, TreasureRoomActiveNow, SelectedLocalPlayerID );
            // The same vector is passed as origin and target, so the camera snaps there instead of
            // lerping.
            SetWorldOriginAndScale( TargetWorldOriginandScale, TargetWorldOriginandScale, 0.1f );
            DungeonIntroTimer = 0f;
            MonstersOn = false;
            dungeon.SetUpFarBackGroundLayer();
            // Both the current and the target X are then fixed at 512, overriding any X offset
            // chosen earlier in this method.
            WorldOriginandScale.X = 512;
            TargetWorldOriginandScale.X = 512;

            if ( PVP_Active )
            {
                // PVP rooms use a zoom of 1 for both the current and the target value.
                WorldOriginandScale.Z = 1;
                TargetWorldOriginandScale.Z = 1;
            }
        }

        private void SetUpDungeonForPVP()
        {

        }

        /// <summary>
        /// Advances the banner's colour fade and teletext each frame. Once the text completes, it
        /// starts a fade to zero alpha. The fTargetAlpha check keeps the fade from being restarted
        /// on every later frame.
        /// </summary>
        public void UpdateDungeonRoomNumberGameObject()
        {
            DungeonRoomNumberGameObject.UpdateColours( DeltaTime );
            this.DungeonRoomNumberTeleText.UpdateTeleText( DeltaTime );
            if ( DungeonRoomNumberTeleText.IsComplete )
            {
                if ( DungeonRoomNumberGameObject.fTargetAlpha != 0 )
                {
                    DungeonRoomNumberGameObject.SetAlpha( true, 1.5f, 1f, 0f );
                }
            }
        }

        /// <summary>
        /// Runs the room intro each frame. First it waits for the hero to reach its target exactly,
        /// then for pets to finish spawning. It zooms once, and when the camera is within 60 units
        /// it enables the monsters. It then waits until no monster is still moving and the banner
        /// line is done, before choosing the next round-setup state.
        /// </summary>
        public void UpdateDungeonIntro()
        {
            DungeonIntroTimer += DeltaTime;
            if ( localplayer.heroes[SelectedLocalPlayerID].vLocation == localplayer.heroes[SelectedLocalPlayerID].GetTargetWorldPosition() )
            {
                bool AllPokemonsAreSpawned = true;
                // Pets spawn only in combat rooms. Each used slot (MonsterID != -1) that is still
                // spawning is advanced one tick, and any such slot holds the intro here.
                if ( localplayer.heroes[SelectedLocalPlayerID].NumberOfPetMonstersActive > 0 && !TreasureRoomActiveNow && !StoryRoomActiveNow )
                {
                    for ( int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonsters.Length; i++ )
                    {
                        if ( localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].MonsterID != -1 && !localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster.PokeSpawnComplete )
                        {
                            localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster.UpdatePokeSpawn( DeltaTime );
                            AllPokemonsAreSpawned = false;
                        }
                    }
                }

                if ( AllPokemonsAreSpawned )
                {
                    // Every slot, including empty ones, is marked as spawned, so the spawn flags
                    // are consistent for later code.
                    for ( int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonsters.Length; i++ )
                    {
                        localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster.PokeSpawningActive = false;
                        localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster.PokeSpawnComplete = true;

                    }

                    // ZoomSet makes this zoom happen once per room. It runs from the current
                    // camera to the default dungeon zoom at speed 3.
                    if ( !ZoomSet && !TreasureRoomActiveNow )
                    {
                        ZoomSet = true;
                        SetWorldOriginAndScale( WorldOriginandScale, new Vector3( WorldOrigin.X, WorldOrigin.Y, Dungeon.DefaultDungeonZoom ), 3f );
                    }

                    // The distance is measured on the three-component vector, so a remaining zoom
                    // difference in Z counts towards the 60-unit threshold as well.
                    float distanceFromWorldOrigin = (WorldOriginandScale - TargetWorldOriginandScale).Length(); //Target World Origin X = 512;
                    if ( distanceFromWorldOrigin < 60f )
                    {
                        //TutorialComponent - StartLeftPress

                        CheckTutorial( 1 );

                        // Monsters are released once per room, but not during the first
                        // player-dead tutorial message or in a treasure room.
                        if ( !MonstersOn && tutorialmode != ActiveTutorialMode.Menu_PlayerDeadMessage1 && !TreasureRoomActiveNow )
                        {
                            MonstersOn = true;
                            for ( int i = 0; i < monsters.Length; i++ )
                            {
                                monsters[i].AllowCharacterMovement = true;
                            }
                        }
                    }
                }
            }

            // Any frame where a monster still has movement enabled resets the timer. The room
            // advances only after 0.7 seconds with no moving monster and the banner line complete.
            // Freedom and story rooms skip the monster check.
            if ( MonstersOn || TreasureRoomActiveNow || StoryRoomActiveNow )
            {
                bool monstersMovementIsAllFalse = true;
                if ( !TreasureRoomActiveNow )
                {
                    for ( int i = 0; i < monsters.Length; i++ )
                    {
                        if ( monsters[i].AllowCharacterMovement == true )
                        {
                            monstersMovementIsAllFalse = false;
                        }
                    }
                }

                // if its a free dungeon than it should skip this chunk
                if ( FreedomRoomActive || StoryRoomActiveNow )
                {
                    monstersMovementIsAllFalse = true;
                }

                if ( monstersMovementIsAllFalse )
                {
                    TimeAfterMonsterTransition += DeltaTime;

                    if ( TimeAfterMonsterTransition > 0.7f && DungeonRoomNumberTeleText.LineComplete_ExcludimgHoldTime )
                    {
                        // Priority goes story, then combat (PVP stakes when ready, otherwise the
                        // player's turn), then freedom, then treasure. Because combat takes every
                        // case where TreasureRoomActiveNow is false, the freedom branch is reached
                        // only when that flag is true.
                        if ( StoryRoomActiveNow )
                        {
                            gameroundstate = GameRoundState.StoryRoomSetUp;
                        }
                        else if ( !TreasureRoomActiveNow )
                        {
                            if ( PVP_Active && PixelDice.PVP_BattleIntro.PVP_BattleIntroManager.ReadyToShowStakes )
                            {
                                gameroundstate = GameRoundState.PVP_DiceStakesSetUp;
                            }
                            else
                            {
                                gameroundstate = GameRoundState.PlayerTurnSetUp;
                            }
                        }
                        else if ( FreedomRoomActive )
                        {
                            gameroundstate = GameRoundState.FreedomRoomSetUp;
                        }
                        else if ( TreasureRoomActiveNow )
                        {
                            gameroundstate = GameRoundState.TreasureRoomSetUp;
                        }

                        // The dice HUD is parked at the off-screen offset as the intro hands over.
                        DiceHudOffset = OffScreenOffset;
                    }
                }
                else
                {
                    TimeAfterMonsterTransition = 0f;
                }
            }

            if ( RiskyTowerActive && TreasureRoomActiveNow )
            {
                // In a risky tower treasure room, the player's position is re-applied on every
                // intro frame.
                RiskyTowerTreasureRoom.SetPlayerPositionForTower( localplayer, SelectedLocalPlayerID );
            }
        }

        /// <summary>
        /// During a monster capture, monsters are drawn with the player-space batch instead of the
        /// world batch.
        /// </summary>
        public void DrawMonsters()
        {
            for ( int index = 0; index < ( monsters.Length ); index++ )
            {
                if ( gameroundstate == GameRoundState.MonsterCaptured )
                {
                    //Pokemon Battle Mode
                    monsters[index].DrawSmartObject( AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, AssetContainer.pointspritebatchtoplayer, GameFont, TreasureRoomActiveNow, HUDSheet, CurrentNumberOfMonstersAlive );
                }
                else
                {
                    monsters[index].DrawSmartObject( AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, AssetContainer.pointspritebatchtoplayer, GameFont, TreasureRoomActiveNow, HUDSheet, CurrentNumberOfMonstersAlive );
                }
            }
        }

        /// <summary>
        /// Chooses who the phoenix revival targets. For poisoning, it picks the hero if the hero
        /// awaits revival; otherwise it picks a party pet that awaits revival and is not dead, and
        /// the last such pet wins. If no pet matches, MonsterOrHeroID keeps its earlier value. The
        /// camera X is saved for the return, then aimed at the chosen character.
        /// </summary>
        public void SetUpPheonixUpRound()
        {
            if ( PheonixUp_PurchaseInGame.PhoenixUpIsFromPoisoning )
            {
                if ( localplayer.heroes[SelectedLocalPlayerID].CharacterIsWaitingForRevivalFromPoisonMessage )
                {
                    if ( localplayer.heroes[SelectedLocalPlayerID].CharacterIsWaitingForRevivalFromPoisonMessage )
                    {
                        PheonixUpPopUpButton.MonsterOrHeroID = SelectedLocalPlayerID;
                        PheonixUpPopUpButton.HeroNotMonster = true;
                    }
                }
                else
                {
                    for ( int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++ )
                    {
                        if ( localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1 )
                        {
                            if ( localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.CharacterIsWaitingForRevivalFromPoisonMessage && !localplayer.heroes[SelectedLocalPlayerID].PetMonsters[localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Dead )
                            {
                                // The stored value is an index into PetMonsters, taken from the
                                // party mapping, and the camera code below uses it that way.
                                PheonixUpPopUpButton.MonsterOrHeroID = localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i];
                            }
                        }
                    }
                    PheonixUpPopUpButton.HeroNotMonster = false;


                }
            }

            gameroundstate = GameRoundState.PhoenixUp;

            pheonixUpPopUp.ActivatePheonixUp( localplayer.heroes[SelectedLocalPlayerID], GameFont, localplayer );

            // This X is kept so the camera can go back after the phoenix sequence.
            PhoenixUpReturnPointX_worldOrigin = TargetWorldOriginandScale.X;
            if ( !PheonixUpPopUpButton.HeroNotMonster )
            {
                TargetWorldOriginandScale.X = localplayer.heroes[SelectedLocalPlayerID].PetMonsters[PheonixUpPopUpButton.MonsterOrHeroID].petmonster.vLocation.X;
            }
            else
            {
                TargetWorldOriginandScale.X = localplayer.heroes[SelectedLocalPlayerID].vLocation.X;
            }
        }

        internal static void DoMultiPoisonDamage( int Damage )
        {

        }

        /// <summary>
        /// Compacts the dice list by dropping None and Locked entries, then rebuilds Gamedice from
        /// what remains. For example, [A, None, Locked, B] gives DiceCount 2 and [A, B]. In the
        /// BetweenRoundsPostAI state nothing is reset or rebuilt, so the existing dice and the
        /// running totals stay as they are.
        /// </summary>
        internal void SetUpNewDice( int MinValue, int MaxValue, DiceType[] dicetypeArray, Element_Or_AttackType Thiselement )
        {
            //count how many dice are avalable
            int DiceCount = 0;
            for ( int i = 0; i < ( dicetypeArray.Length ); i++ )
            {
                if ( ( dicetypeArray[i] != DiceType.None ) && ( dicetypeArray[i] != DiceType.Locked ) )
                {
                    DiceCount++;
                }
            }
            DiceType[] dicetypeArray_temp = new DiceType[DiceCount];
            int dicetypeArray_tempPosition = 0;
            for ( int i = 0; i < ( dicetypeArray.Length ); i++ )
            {
                if ( ( dicetypeArray[i] != DiceType.None ) && ( dicetypeArray[i] != DiceType.Locked ) )
                {
                    dicetypeArray_temp[dicetypeArray_tempPosition] = dicetypeArray[i];
                    dicetypeArray_tempPosition++;
                }
            }

            if ( gameroundstate != GameRoundState.BetweenRoundsPostAI )
            {
                // The dice-only totals and the with-items totals are cleared together, before the
                // new dice exist.
                CurrentRollingAttackDiceValue_JustDice = 0;
                CurrentRollingHealthBonusValue_JustDice = 0;
                CurrentRollingPoisonDiceValue_JustDice = 0;
                CurrentRollingElementalDiceValue_JustDice = 0;
                CurrentRollingAttackValue_WithItems = 0;
                CurrentRollingHealthValue_WithItems = 0;
                CurrentRollingPoisonValue_WithItems = 0;
                CurrentRollingElementalValue_WithItems = 0;
                CreateDiceForGameandMenu( dicetypeArray_temp, MinValue, MaxValue, false, ref Gamedice, Rnd, Thiselement );

                CheckTutorial( 5 );

                if ( tutorialmode != ActiveTutorialMode.None )
                {
                    // Any active tutorial forces the dice after creation, overriding the random
                    // roll.
                    ForceDice();
                }
            }

        }

        /// <summary>
        /// Replaces the caller's dice array through ref with one die per type. On risky tower turns
        /// that are not the player's, a die that can roll a one gets a one-in-three chance
        /// (Rnd.Next(0, 3) is 0, 1 or 2) of a minimum of 2. The chance is drawn from Game1.Rnd,
        /// while die values use the Rnd argument.
        /// </summary>
        internal static void CreateDiceForGameandMenu( DiceType[] dicetypeArray, int MinValue, int MaxValue, bool AutoRolledForMenu, ref Dice[] gameDice, Random Rnd, Element_Or_AttackType element )
        {
            gameDice = new Dice[dicetypeArray.Length];

            for ( int i = 0; i < ( gameDice.Length ); i++ )
            {
                // dice rolling from the risty tower
                if ( !Game1.PlayerTakingTurn && Game1.RiskyTowerActive )
                {
                    // a dice that can roll a one gets a minimum of two a third of the time
                    if ( Dice.DoesThisDiceTypeRollAOne( dicetypeArray[i] ) )
                    {
                        if ( Game1.Rnd.Next( 0, 3 ) == 0 )
                        {
                            // MinValue is the method's parameter, so once it is raised to 2 it
                            // stays 2 for every later die in this loop.
                            MinValue = 2;
                        }
                    }
                }

                gameDice[i] = new Dice( Rnd, MinValue, MaxValue, dicetypeArray[i], element );

                SetDefaultDicePositions( gameDice, AutoRolledForMenu, i );

            }
        }

        /// <summary>
        /// Lays the dice in a row near the bottom of the screen: x = 84 + 96 × index and y = 0.898
        /// × the reference height. For example, index 2 gives x 276. Dice made for menus are marked
        /// as not rolling.
        /// </summary>
        internal static void SetDefaultDicePositions( Dice[] dice, bool AutoRolledForMenu, int Index )
        {
            float DiceSpacer = 96;
            float XDistanceToMove = 84f;

            dice[Index].vLocation = new Vector2( XDistanceToMove + DiceSpacer * Index, ReferenceScreenRes.Y * 0.898f );

            if ( AutoRolledForMenu )
            {
                dice[Index].rolling = false;
            }
        }

        /// <summary>
        /// Starts the dice transition and clears the dice-only totals, including the vampire total,
        /// but not the with-items totals. The lerp is started only when the target re-roll offset
        /// already equals the current one, that is, when no lerp is running.
        /// </summary>
        public void BringOnNewDIce()
        {
            GamePadTrackerDIceRollingCounter = -2;
            DiceTransitionActive = true;
            if ( Dice.TargetReRollOffset == Dice.ReRollOffset )
            {
                Dice.BeginLerp( true );
            }
            CurrentRollingAttackDiceValue_JustDice = 0;
            CurrentRollingElementalDiceValue_JustDice = 0;
            CurrentRollingPoisonDiceValue_JustDice = 0;
            CurrentRollingHealthBonusValue_JustDice = 0;
            CurrentRollingVampireBonusValue_JustDice = 0;
        }

        /// <summary>
        /// Turns an overkill into a bonus; it acts only when Health is negative. On the player's
        /// turn, the acting hero or pet heals by HealthFromOverroll(-Health), gains XPForAKill, and
        /// drops -Health × 2 pickups. For example, Health -3 gives 6 pickups. On the monsters'
        /// turn, each acting monster heals by -Health directly.
        /// </summary>
        public void GiveOverkillBonus( Vector2 SpawnLocation, int Health )
        {
            if ( Health < 0 )
            {
                if ( PlayerTakingTurn )
                {
                    if ( localplayer.heroes[SelectedLocalPlayerID].battledata.IsTakingTurnNow )
                    {
                        int XPAndCoinPickUps = -Health * 2;
                        int pvpHealthFromOverroll = PixelDice.PVP_UpgradeTree.PVP_UpgradeTree_EventChecker.HealthFromOverroll( -Health, this );
                        healthupeffect.SpawnHealthEffect( localplayer.heroes[SelectedLocalPlayerID], pvpHealthFromOverroll );
                        localplayer.heroes[SelectedLocalPlayerID].IncreaseHealth( pvpHealthFromOverroll );
                        // The pickups burst from above the hero's head: HeadHeight + 5, scaled by
                        // the screen ratio and the pixel scale, measured upward as negative Y.
                        SpawnExplodingThings( localplayer.heroes[SelectedLocalPlayerID].vLocation + new Vector2( 0, -(localplayer.heroes[SelectedLocalPlayerID].HeadHeight + 5) * ScreenRationReductionMultiplier.Y * PixelScale ), 0, XPAndCoinPickUps );
                        localplayer.heroes[SelectedLocalPlayerID].battledata.NewXPEarnedThisRound +=  GameBalanceStats.XPForAKill;
                    }
                    else
                    {
                        int XPAndCoinPickUps = -Health * 2;
                        // FoundPetMonster keeps the last pet found taking its turn. If none is
                        // found it stays 0, and the burst spawns at pet 0.
                        int FoundPetMonster = 0;
                        for ( int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonsters.Length; i++ )
                        {
                            if ( localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster.battledata.IsTakingTurnNow )
                            {
                                //PVP specific effect
                                int pvpHealthFromOverroll = PixelDice.PVP_UpgradeTree.PVP_UpgradeTree_EventChecker.HealthFromOverroll( -Health, this );
                                healthupeffect.SpawnHealthEffect( localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster, pvpHealthFromOverroll );
                                
                                localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster.IncreaseHealth( pvpHealthFromOverroll );
                                FoundPetMonster = i;
                                localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster.battledata.NewXPEarnedThisRound += GameBalanceStats.XPForAKill;
                            }
                        }

                        SpawnExplodingThings( localplayer.heroes[SelectedLocalPlayerID].PetMonsters[FoundPetMonster].petmonster.vLocation + new Vector2( 0, -(localplayer.heroes[SelectedLocalPlayerID].HeadHeight + 5) * ScreenRationReductionMultiplier.Y * PixelScale ), 0, XPAndCoinPickUps );
                    }
                }
                else
                {
                    for ( int i = 0; i < monsters.Length; i++ )
                    {
                        if ( monsters[i].battledata.IsTakingTurnNow )
                        {
                            healthupeffect.SpawnHealthEffect( monsters[i], -Health );
                            monsters[i].IncreaseHealth( -Health );
                        }
                    }
                }
            }
        }

        public void SpawnExplodingThings( Vector2 Location, int HealthPluses_Coins_Blood, int Number )
        {
            Vector2 YVelocity = new Vector2( 0, 5 );
            float ZMinVel = 2f * 1f;
            float ZVariation = 2f;

            if ( HealthPluses_Coins_Blood == 0 ) //health
            {
                if ( Number > 0 )
                {
                    YVelocity = new Vector2( 0, -1.0f );
                    ZMinVel = 2f * 1f;
                    ZVariation = 6f;
                }
            }
        }

        /// <summary>
        /// Sets the shared camera's current and target values and restarts the lerp timer, using
        /// one speed for both ease-in and ease-out. Passing the same vector twice, as SetUpDungeon
        /// does, places the camera without any motion.
        /// </summary>
        internal static void SetWorldOriginAndScale( Vector3 Origin, Vector3 Target, float speed )
        {
            WorldOriginandScale = Origin;
            TargetWorldOriginandScale = Target;
            WorldOriginLerpTimer = 0;
            WorldOriginEaseOutSpeed = speed;
            WorldOriginEaseInSpeed = speed;
        }
    }
}
