/*
 * Part of Game1 holding the game's static settings, feature flags and screen-state fields, two
 * in-app purchase observer types, and the tutorial logic for menus and early battles.
 * UpdateMenuTutorial and DrawMenuTutorial do their work while tutorialmode is not None. The
 * per-step updaters share a ref EmptyInput flag and clear it when their step needs that frame's
 * input. The battle tutorial helpers read Gamedice, monsters and tutorialarrows by index, and they
 * end a step through DeactivateTutorial, sometimes chaining straight into the next mode. The
 * static Allow flags are switched by those steps to gate what the player can press.
 */
using System;
using System.Timers;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


using Android.Runtime;




using PixelDice.Quests;

namespace PixelDice
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        public class InAppPurchaseObserver : DrawableGameComponent
        {
            private Game1 game1;

            public List<string> failed = new List<string>();
            private string active;
            private float time;

            private Random random;

            private SpriteFont font;

            public float failtimer = 0;

            public string ProductGUID = "";

            private SpriteBatch sb;

            public bool IsSandBoxPurhcase;
            public bool IsAldeZoAuthenticate;

            public bool PurchasedDone;

            public bool ForceConsumeAll;

            public InAppPurchaseObserver(Game1 game1)
                : base(game1)
            {
                this.game1 = game1;

                random = new Random();

                // Adding itself to Components makes the framework call Update on this component
                // each frame, so the Game1 passed in must already be constructed.
                game1.Components.Add(this);
            }

            public override void Update(GameTime gameTime)
            {
            }

            public void GetAllProducts()
            {
            }

            public bool TryDoConsume(string sku)
            {
                return false;
            }

            public void Purchase(string identifier, Player player)
            {
            }

            public void RestorePurchases()
            {
            }
        }

        public class InAppRetrieveObserver
        {
            public InAppRetrieveObserver()
            {
            }

            public bool CanMakePayments()
            {
                return false;
            }

            public bool IsPriceLoaded()
            {
                return false;
            }

            public void ResetCurrentListOfProducts()
            {
            }

            public void RequestProductData(string _productIds)
            {
            }

            public void RequestProductData(List<string> _productIds)
            {
            }

            public string GetProducePrice(string _id)
            {
                return "...";
            }

            public float GetProductPrice(string _id)
            {
                return 0;
            }

            public string GetProductCurrencyCode(string _id)
            {
                return "";
            }

            public string GetProductCurrencySymbol(string _id)
            {
                return "";
            }

            public void Start()
            {
            }
        }

        private static List<SoundEffectInstance> ActiveInstances = new List<SoundEffectInstance>();

        internal static float VersionNumber = 1164f;
        internal static float migrationVersionNumber = 1157f;

        internal static float MultiPlayerVersionNumber = 1.1f;

        /// <summary>
        /// Being a static initialised here, this counter starts at zero for each run of the
        /// process.
        /// </summary>
        internal static int LevelsBeatenSinceStartingThisSession = 0;

        //Rate our Game Features
        internal static Boolean UTESTBUILDISACTIVE = false;

        internal static bool ShopAvailable = true;
        public static bool DemoBuild = false;

        public static int TotalNumberOfHeroes = 4;

        /// <summary>
        /// These are input gates that the tutorial steps below switch. For instance, SelectTheEnemy
        /// clears AllowAttackButton, and PerformTheFirstAttack and CaptureTheMonsters04 set it
        /// again.
        /// </summary>
        public static bool AllowEnemySelection = true;
        public static bool AllowAttackButton = true;
        public static bool AllowDiceTaps = true;
        public static bool AllowItemSelection = true;
        public static bool AllowHeroItemSlotSelection = true;
        public static bool AllowItemAssignemnt = true;
        public static bool AllowEnemiesToAttack = true;

        public static int NumberOfQuests = 900;

        internal static DateTime TwentyFourHourRewardsTimeStamp = new DateTime();

        internal static int CinemaStampsCollected = 0;

        internal static bool usingMigrationFeature = true; //set at this point in case there are any teething problems with new character migrations.
        internal static bool needToMigratePlayer = false;

        internal static bool RiskyTowerActive = false;
        internal static bool RiskyTowerResumed = false;

        internal static bool GamePausedFromAndroidPhone = false;

        public static float PixelScale = 8;//the higher the number the bigger the tiles

        internal static bool SpiritWorldActive = false;

        internal static bool IsTreassureRoomForHUD = false;

        private static float WorldOriginLerpTimer = 0;

        internal static bool MonsterCatcherRoundHasBeenActivated = false;//this bool gets TURNED OFF when entering and activating the CatchTheMonster game,

        public static bool useRollAllButton = false;

        /// <summary>
        /// Because it is readonly, this stays false for the whole run, unlike the two stamina flags
        /// beside it, which can be reassigned.
        /// </summary>
        internal static readonly bool g_isStaminaEnabled = false;
        internal static bool Feature_SP_Stamina_Disabled = true;
        internal static bool Feature_PVP_Stamina_Dasabled = false;//false initially, swapped to true for first Version

        internal static bool ResetVertical = false;

        internal static Boolean FeatureEnabled_CoinAutoCollect = false;
        internal static bool feature_RateOurGameEnabled = true;

        internal static Boolean Feature_MonsterIslandDisabled = true;

        internal static MenuState menustate = MenuState.TitleScreen;
        internal static MenuState NextMenuState = MenuState.TitleScreen;

        public static bool inOptionsOrMonstersPage = false;

        internal static bool HeroSelectedForCustomizationRatherThanMonster = true;

        internal static bool viewingSecondaryOptionsPage = false;

        internal static OverlayMode overlaymode = OverlayMode.None;

        internal static float OverLayAlpha = 0f;

        internal static Color SecondaryTextClr = new Color(0.7f, 0.7f, 0.7f);
        private static bool SwipeUpEnabled = true;
        private static bool SwipeDownEnabled = true;
        private static bool SwipeLeftEnabled = true;
        private static bool SwipeRightEnabled = true;

        public static float AdvertisingHeight = 100f;

        //Platform Specific
        internal static bool Platform_WebPlayer = false;

        internal static bool Platform_SingleSignIn = false;

        internal static bool Platform_KeyboardInputSupportsed = true;

        internal static Vector2 ReferenceScreenRes = new Vector2(1024, 768f);

        /// <summary>
        /// These are one-pixel source rectangles; drawing one stretched over a larger destination
        /// fills it with that single texel's colour.
        /// </summary>
        internal static Microsoft.Xna.Framework.Rectangle DungeonTilesWhitePixelRect = new Microsoft.Xna.Framework.Rectangle(131, 10, 1, 1);

        internal static Microsoft.Xna.Framework.Rectangle WhitePixelRect = new Rectangle(182, 0, 1, 1);

        /// <summary>
        /// The current and next game states are separate fields, and both start at Initialize.
        /// </summary>
        public static GameState gamestate = GameState.Initialize;

        internal static GameState nextgamestate = GameState.Initialize;

        public static ScreenFade screenfade = new ScreenFade();

        public static float WorldScale = 1f;

        internal static ClsColour ClearScreenColour = new ClsColour();

        internal static Boolean CancelNextTapRelease = false;

        public static int TouchLocationArrayLength = 4;

        internal static int MaxNumberOfPlayers = 1;

        private static int NumberOfPurchasesToConsume = 0;

        /// <summary>
        /// It is created once when Game1's statics initialise, so every use shares this one
        /// instance.
        /// </summary>
        internal static InAppRetrieveObserver retrieveObserver = new InAppRetrieveObserver();

        internal static CustomizationMode forcemenustatetoThis = CustomizationMode.None;

        internal static Boolean ForcedStateCameFromResultsShortCut = false;
        internal static Boolean ForcedStateCameFromTownMapShortCut = false;

        internal static int HeroToShow = 0;
        internal static int PetMonstersIndex_toShow = 0;
        internal static int PetMonstersActiveMonsterSlot_toSelect = 0;

        internal static bool ForceToMonsterSell = false;
        internal static Boolean CameFromForceStateForOverrideMonsterGrid = false;

        private static bool UseNewPVPMode = true;

        internal static bool TutoialForItemsActive = false;
        internal static int ItemIndexForItemsTutorial = 60;//THROWING DAGGER == ITEM 60

        internal static bool WaitingForBuildScreenToExitToActivateAssignDiceTutorial = false;

        internal static bool CutSceneWasJustActive = false;

        public delegate void LoadingContent();

        private delegate void CallbackFunc();


        /// <summary>
        /// Does nothing while tutorialmode is None. Otherwise it advances the timer and the shared
        /// tutorial visuals, then lets each menu tutorial step run in a fixed order.
        /// </summary>
        public void UpdateMenuTutorial()
        {
            if (tutorialmode != ActiveTutorialMode.None)
            {
                bool EmptyInput = true;
                bool AllowTextSkip = true;

                // TutorialTimer counts down by the frame's delta, and steps such as
                // SharedUpdateOne test it against a threshold.
                TutorialTimer -= DeltaTime;

                UpdateTutorialArrow_andParagraph();

                // The character and finger swipe are updated only when their draw flags are set
                // and the objects exist, which mirrors what DrawMenuTutorial draws.
                if (DrawTutorialCharacter == true)
                {
                    if (tutorialcharacter != null)
                    {
                        tutorialcharacter.UpdateTutorialCharacter(DeltaTime);
                    }
                }

                if (DrawFingerSwipe == true)
                {
                    if (fingerswipeexample != null)
                    {
                        fingerswipeexample.UpdateMenuTutorialFingerSwipeExample(DeltaTime);
                    }
                }

                // Each updater acts only in its own tutorial modes and may clear EmptyInput
                // through ref. Because they run in this order every frame, a mode change made by
                // an earlier one is seen by the later ones in the same frame.
                UpdateMenuTutorialTownReveal(ref EmptyInput, localplayer);
                UpdateAssignMonsterTutorial_ViaTown(ref EmptyInput);
                UpdateRevealEcoHouseTutorial(ref EmptyInput);
                UpdateBuildDIceTutorial(ref EmptyInput);
                UpdateBuldCapturDiceTutorial(ref EmptyInput, ref AllowTextSkip);
                UpdateDiceSmashingTutorial(ref EmptyInput);
                UpdateItemsSelection(ref EmptyInput);

                // EmptyInput still being true means no step claimed this frame's input, and only
                // then is EmptyInput_EachFrame called.
                if (EmptyInput == true)
                {
                    EmptyInput_EachFrame();
                }

                // The clamp keeps the tutorial fade between 0 and 0.8, so a value pushed to 1.0 by
                // a step is drawn at 0.8 and the screen is never fully covered.
                ScreenFadeForceDrawAlphaForMenuTutorials = MathHelper.Clamp(ScreenFadeForceDrawAlphaForMenuTutorials, 0f, 0.8f);
            }
        }//end of Update Menu tutorial

        /// <summary>
        /// Ends whichever menu tutorial is running, and resets tutorialmode to None only if no
        /// deactivator asked to keep control.
        /// </summary>
        public void DeactivateMenuTutorial()
        {
            bool EmptyInput = true;

            // The step is recorded before the deactivators run, because they may change
            // tutorialmode and the recorded state would then differ.
            Metrics.tutorialstep.SetTutorial(localplayer);

            DeactivateGoToTownTutorial(ref EmptyInput);
            DeactivateAssignMonsterTutorial_ViaTown(ref EmptyInput);
            DeactivateEcoHouseTutorial(ref EmptyInput);
            DeactivateBuildDiceTutorial(ref EmptyInput);
            DeactivateCaptureDice(ref EmptyInput);
            DeactivateSmashDice(ref EmptyInput, localplayer);
            DeactivateAssignItemsTutorial(ref EmptyInput);

            // If any deactivator cleared EmptyInput, tutorialmode is left as that deactivator set
            // it, so a step can hand over to another one here.
            if (EmptyInput == true)
            {
                tutorialmode = ActiveTutorialMode.None;
            }
        }

        /// <summary>
        /// Draws the menu tutorial layers in order: the darkening fade first, then the tutorial box
        /// and the highlighted controls, then the finger swipe and character on top.
        /// </summary>
        public void DrawMenuTutorial()
        {
            // The fade is drawn before everything else in this method, so the elements redrawn
            // below appear undimmed above it.
            if (ScreenFadeForceDrawAlphaForMenuTutorials > 0f)
            {
                if (tutorialmode != ActiveTutorialMode.None)
                {
                    ScreenFade.ForceDrawFade(AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, ScreenFadeForceDrawAlphaForMenuTutorials);
                }
            }

            // The standard tutorial box is skipped only for the Menu_AssignDice3 step.
            if (tutorialmode != ActiveTutorialMode.Menu_AssignDice3)
            {
                DrawTutorial(true);
            }

            // The second non-grid character icon is drawn again above the fade, shifted by the
            // menu's lateral offset so it lines up with the icon underneath.
            if (tutorialmode == ActiveTutorialMode.Menu_AssignMonster_TapExclaim)
            {
                Vector2 TutorialOffset = new Vector2(CharacterSelect_MonsterSellSystem.LateralOffsetForEntireCharacterSelectMenu, 0);
                character_monsterSelectScreen.characterselect.CharacterSelectIconsNOTGRID[1].DrawCharacterSelectIcon(AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, TutorialOffset, GameFont, localplayer, SelectedLocalPlayerID, false, false);
            }

            DrawDiceSmashTutorial();

            DrawCaptureDiceTutorial();

            // The map controls the player is asked to tap are redrawn above the fade: the
            // back-to-map button for the zoom-out steps, or the horizontal scroll manager for the
            // go-to-town steps.
            if (tutorialmode == ActiveTutorialMode.Menu_TownRevealGoBackToMap || tutorialmode == ActiveTutorialMode.Menu_AssignMonster01_ZoomOutToMap)
            {
                WorldMap.BackToMapButton.DrawButton(AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, Game1.GameFont, AssetContainer.SpriteSheet, AssetContainer.pointspritebatch, Vector2.Zero, SEngine.Sengine.UltraWideSreenDownardsMultiplier);
            }
            else if (tutorialmode == ActiveTutorialMode.Menu_TownRevealClickToTown || tutorialmode == ActiveTutorialMode.Menu_AssignMonster02_GoToTown)
            {
                WorldMap.horizontalmanager.DrawHorizontalScrollManager(AssetContainer.pointspritebatchtoplayer, HUDSheet, WorldMap.ViewingMapNotQuests, GameFont);
            }

            if (tutorialmode != ActiveTutorialMode.None)
            {
                if (DrawFingerSwipe == true)
                {
                    fingerswipeexample.DrawMenuTutorialFingerSwipeExample(AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet);
                }

                if (DrawTutorialCharacter == true)
                {
                    tutorialcharacter.DrawTutorialCharacter(AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet);
                }
            }
        }

        /// <summary>
        /// Runs the dice part of the StopTheDice, CaptureMonsters2 and HealthDice_RollTheDice
        /// steps. It applies each die's result, fades the matching arrows, and ends the step once
        /// the dice have stopped.
        /// </summary>
        private void UltraGameTutorialIUpdate(ref bool AllowTextSkip)
        {
            if (tutorialmode == ActiveTutorialMode.StopTheDice || tutorialmode == ActiveTutorialMode.CaptureMonsters2 || tutorialmode == ActiveTutorialMode.HealthDice_RollTheDice)
            {
                // Text skipping is disabled so the player cannot skip the step before the dice
                // settle.
                AllowTextSkip = false;

                bool DiceRolling = false;

                int NumberOfDice = Gamedice.Length;
                int FixedNumber = 0;

                // The first pass only checks whether any die is still rolling; that result later
                // decides whether the step can end.
                for (int i = 0; i < NumberOfDice; i++)
                {
                    if (Gamedice[i].rolling == true)
                    {
                        DiceRolling = true;
                    }
                    else
                    {
                        FixedNumber += Gamedice[i].RollResult;
                    }

                    // AddDicePoints runs once per die in this loop, and once more for each die
                    // whose UpdateDice call below returns true.
                    AddDicePoints();
                }

                for (int y = 0; y < Gamedice.Length; y++)
                {
                    bool diceisrolling = Gamedice[y].UpdateDice(MultiTouchTapArray, Rnd, 0f, DiceHudTargetOffset, DiceHudOffset, gameroundstate, PlayerTakingTurn,
                        null, -1);
                    // A true return from UpdateDice is where that die's RollResult is applied,
                    // along with the per-round and per-hero roll counters.
                    if (diceisrolling == true)
                    {
                        if (PlayerTakingTurn == true)
                        {
                            DiceRolledThisRound++;
                        }

                        if (localplayer.heroes[SelectedLocalPlayerID].battledata.IsTakingTurnNow == true)
                        {
                            localplayer.heroes[SelectedLocalPlayerID].Stat_Temp_DiceRolledThisRound++;
                        }

                        bool EnemyAttackNotPlayer = true;
                        if (EnemyAttackNotPlayer == true)
                        {
                            {
                                AddDicePoints();

                                // A non-heal die adds its result to CurrentAttackValue. A heal die
                                // instead spawns the effects and raises the selected hero's health
                                // by the result, for example by 3 for a roll of 3.
                                if (Gamedice[y].PointsType != DicePointsType.Heal)
                                {
                                    CurrentAttackValue += Gamedice[y].RollResult;
                                }
                                else
                                {
                                    SpawnExplodingThings(localplayer.heroes[SelectedLocalPlayerID].vLocation, 0, Gamedice[y].RollResult);
                                    healthupeffect.SpawnHealthEffect(localplayer.heroes[SelectedLocalPlayerID], Gamedice[y].RollResult);
                                    localplayer.heroes[SelectedLocalPlayerID].IncreaseHealth(Gamedice[y].RollResult);
                                }
                            }
                        }
                        else
                        {
                            CurrentAttackValue += Gamedice[y].RollResult;

                            bool spawnedpoints = false;
                            foreach (DicePoints ds in dicepoints)
                            {
                                if (spawnedpoints == false)
                                {
                                    spawnedpoints = ds.SpawnDicePoints(Gamedice[y].RollResult, DicePointsType.SingleMultiplier, tutorialmode, Gamedice[y].PointsType, false, 0, 0);
                                }
                            }
                        }

                        // Arrows are matched to a die by equal X position, so an arrow whose X
                        // differs from every die is never faded here.
                        foreach (TutorialArrow ta in tutorialarrows)
                        {
                            if (ta.vLocation.X == Gamedice[y].vLocation.X)
                            {
                                ta.SetAlpha(true, 0.1f, 1f, 0f);
                            }
                        }
                    }

                    // DiceRolling comes from the first pass, so StopTheDice ends on the first
                    // iteration of this loop once every die was already still at the start of the
                    // frame.
                    if (tutorialmode == ActiveTutorialMode.StopTheDice && DiceRolling == false)
                    {
                        DeactivateTutorial();
                    }
                } //end of the FOR NextFrame method

                // Dice 0 and 1 and arrows 0 and 1 are read by index, so this step needs at least
                // two of each.
                if (tutorialmode == ActiveTutorialMode.CaptureMonsters2)
                {
                    if (Gamedice[0].rolling == false)
                    {
                        tutorialarrows[0].SetAlpha(true, 0.2f, 1f, 0f);
                    }
                    if (Gamedice[1].rolling == false)
                    {
                        tutorialarrows[1].SetAlpha(true, 0.2f, 1f, 0f);
                    }
                }

                // The step also ends when nothing is rolling and the first touch lies right of X
                // 500. Both sides of the non-short-circuit & are evaluated, and drawattack is then
                // set so the attack is shown.
                if (DiceRolling == false & MultiTouchTapArray[0].X > 500)
                {
                    DeactivateTutorial();
                    drawattack = true;
                }
            }
        }

        /// <summary>
        /// Drives the first battle tutorial, apart from the None and Welcome_TheseAreTheEnemies
        /// modes, by branching on the current step.
        /// </summary>
        private void UpdateFirstTutorial(ref bool AllowTextSkip, ref bool EmptyInputs)
        {
            if (tutorialmode != ActiveTutorialMode.None && tutorialmode != ActiveTutorialMode.Welcome_TheseAreTheEnemies)
            {
                if (tutorialmode == ActiveTutorialMode.StopTheDice)
                {
                    UltraGameTutorialIUpdate(ref AllowTextSkip);

                    // tutorialmode is checked again because UltraGameTutorialIUpdate may already
                    // have ended the step this frame.
                    if (tutorialmode == ActiveTutorialMode.StopTheDice)
                    {
                        // Arrows are indexed by die, so tutorialarrows must have at least as many
                        // entries as Gamedice. Arrows whose target alpha is already 0 are left
                        // alone.
                        for (int i = 0; i < Gamedice.Length; i++)
                        {
                            if (Gamedice[i].rolling == false)
                            {
                                if (tutorialarrows[i].fTargetAlpha != 0)
                                {
                                    tutorialarrows[i].SetAlpha(true, 0.2f, 1f, 0f);
                                }
                            }
                        }
                    }
                }
                else if (tutorialmode == ActiveTutorialMode.SelectTheEnemy)
                {
                    // This step claims input and blocks both text skipping and attacking, so
                    // selecting an enemy is the only way forward.
                    EmptyInputs = false;
                    AllowTextSkip = false;
                    AllowAttackButton = false;

                    bool MonsterSelected = false;

                    for (int i = 0; i < monsters.Length; i++)
                    {
                        if (monsters[i].MonsterSelected == true)
                        {
                            MonsterSelected = true;
                        }
                    }

                    // The step ends as soon as any monster reports MonsterSelected, whichever one
                    // it is.
                    if (MonsterSelected == true)
                    {
                        DeactivateTutorial();
                    }
                }
                else if (tutorialmode == ActiveTutorialMode.PerformTheFirstAttack)
                {
                    // Re-enables the attack button that SelectTheEnemy disabled, then lets
                    // SharedUpdateTwo end the step once the attack begins.
                    AllowAttackButton = true;
                    SharedUpdateTwo(ref AllowTextSkip);
                }
            }
        }

        /// <summary>
        /// In CaptureDiceGameDemo01 the tutorial box and arrow are hidden and input is claimed, so
        /// the demo plays without overlays.
        /// </summary>
        private void UpdateCaptureDiceTutorial(ref bool EmptyInputs, ref bool DrawTutorialBox)
        {
            if (tutorialmode == ActiveTutorialMode.CaptureDiceGameDemo01)
            {
                EmptyInputs = false;
                DrawTutorialBox = false;
                DrawTutorialArrow = false;

                // A non-empty arrow list is replaced by a new empty list, so arrows left from the
                // previous step are dropped once and later frames skip this branch.
                if (tutorialarrows != null)
                {
                    if (tutorialarrows.Count > 0)
                    {
                        DrawTutorialArrow = false;
                        tutorialarrows = new List<TutorialArrow>();
                    }
                }
            }
        }

        /// <summary>
        /// Handles the two monster-capture battle steps. CaptureMonsters2 waits for the dice to
        /// stop and then chains into CaptureTheMonsters04, which waits for the attack.
        /// </summary>
        private void UpdateMonsterCaptureTutorial(ref bool AllowTextSkip, ref bool EmptyInputs)
        {
            if (tutorialmode == ActiveTutorialMode.CaptureMonsters2)
            {
                AllowAttackButton = false;
                EmptyInputs = false;
                AllowTextSkip = false;

                bool MonsterDicebeingFired = false;

                for (int i = 0; i < Gamedice.Length; i++)
                {
                    if (Gamedice[i].rolling == true)
                    {
                        MonsterDicebeingFired = true;
                    }
                }

                // Arrows 0 and 1 fade as dice 0 and 1 stop, so both lists need at least two
                // entries in this step.
                if (Gamedice[0].rolling == false)
                {
                    tutorialarrows[0].SetAlpha(true, 0.2f, 1f, 0f);
                }
                if (Gamedice[1].rolling == false)
                {
                    tutorialarrows[1].SetAlpha(true, 0.2f, 1f, 0f);
                }

                // DeactivateTutorial runs before the new mode is assigned, so it cannot overwrite
                // CaptureTheMonsters04. SetUpTutorial then builds that step's content.
                if (MonsterDicebeingFired == false)
                {
                    DeactivateTutorial();
                    tutorialmode = ActiveTutorialMode.CaptureTheMonsters04;
                    SetUpTutorial();
                }
            }
            else if (tutorialmode == ActiveTutorialMode.CaptureTheMonsters04)
            {
                AllowAttackButton = true;
                EmptyInputs = false;

                SharedUpdateTwo(ref AllowTextSkip);
            }
        }

        /// <summary>
        /// Shared by PerformTheFirstAttack and CaptureTheMonsters04. It processes HUD button taps
        /// and ends the step when the round reaches PlayerAttackSetUp, which means the attack has
        /// begun.
        /// </summary>
        private void SharedUpdateTwo(ref bool AllowTextSkip)
        {
            if (tutorialmode == ActiveTutorialMode.PerformTheFirstAttack || tutorialmode == ActiveTutorialMode.CaptureTheMonsters04)
            {
                UpdateHUDButtonTaps(true, true);

                AllowTextSkip = false;

                if (gameroundstate == GameRoundState.PlayerAttackSetUp)
                {
                    DeactivateTutorial();
                }
            }
        }

        /// <summary>
        /// Used for SelectTheEnemy and CaptureTheMonsters03. Text skipping is allowed only while
        /// the AI attack is being set up, and monster taps are handled once the timer is nearly
        /// spent.
        /// </summary>
        private void SharedUpdateOne(ref bool AllowTextSkip)
        {
            if (tutorialmode == ActiveTutorialMode.SelectTheEnemy || tutorialmode == ActiveTutorialMode.CaptureTheMonsters03)
            {
                AllowTextSkip = false;

                if (gameroundstate == GameRoundState.AIAttackingSetUp)
                {
                    AllowTextSkip = true;
                }

                // Monster taps are processed only after TutorialTimer drops below 0.5, which gives
                // the step's text time to show before selection counts.
                if (TutorialTimer < 0.5f)
                {
                    // The monsters are cast into a Monster array each frame, so every monster
                    // receives the full opponent list; the AllDead output is discarded.
                    Monster[] monstertouse = monsters.Cast<Monster>().ToArray();

                    for (int i = 0; i < monsters.Length; i++)
                    {
                        bool AllDead;

                        (monsters[i] as Monster).UpdateOpponents(0f, MultiTouchTapArray, monstertouse, MonsterSelected, gameroundstate, Rnd, out AllDead);
                    }

                    // Any selected monster clears the tutorial mode and calls CheckTutorial(0);
                    // with several selected monsters that call runs once for each.
                    for (int i = 0; i < monsters.Length; i++)
                    {
                        if (monsters[i].MonsterSelected == true)
                        {
                            tutorialmode = ActiveTutorialMode.None;
                            CheckTutorial(0);
                        }
                    }
                }
            }
        }
    }
}
