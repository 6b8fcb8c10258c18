/*
 * Declares the fields of the game's main XNA Game subclass: sound effects, dungeon tables, turn
 * and dice values, HUD and menu objects, touch and gamepad input, feature and platform switches,
 * and store identifiers with their prices. Static fields belong to the type and are shared by any
 * code in the assembly that can see them. Instance fields belong to one Game1 and are reachable
 * from every part of this partial class. Few fields have an initializer, so nearly every reference
 * starts null, every number zero and every flag false, and each must be assigned before its value
 * means anything beyond that default.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics.PackedVector;
using System.IO.IsolatedStorage;

namespace PixelDice
{
    using Microsoft.Xna.Framework.Media;
    using System.Collections.Generic;
using PixelDice.TipScreen;
using PixelDice.StickerCollectionScreen;
using PixelDice.WheelOfFortune;
using PixelDice.MigrationManager;
using PixelDice.Pokemans_revealScreen;
using PixelDice.RiskyTower;
using PixelDice.Quests.QuestResultsScreen;
using PixelDice.GoogleSummerSaleSplash;
using PixelDice.WeeklyMonsters;
using PixelDice.MonsterHunter;
using PixelDice.CloudSaveReminder;
using SyviBex;
using PixelDice.WebBuild;
using PixelDice.AutoHint;
using PixelDice.Options.Languages;
using PixelDice.Coppa;
using PixelDice.NewContentHUB;
using PixelDice.MonsterIsland;
using PixelDice.SpringUI;
using PixelDice.Quests;
using PixelDice.PVP_BattleIntro;
using PixelDice.Specials;
using PixelDice.PVP_Criticals;
using PixelDice.RiskyDice;
using PixelDice.ShopInterirors;

public partial class Game1 : Microsoft.Xna.Framework.Game
    {

        /// <summary>
        /// Static fields belong to the type rather than to a Game1 instance, so the timers and
        /// sounds here keep their values if another Game1 is created in the same process. Both
        /// timers start at zero.
        /// </summary>
        static float CoinTriggerTimer = 0.0f;
        static float CoinBounceTimer = 0.0f;
        /// <summary>
        /// Each static SoundEffect reference is null until it is loaded. Calling a method on one
        /// before then throws NullReferenceException.
        /// </summary>
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_Money;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_BTN_Back;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_BTN_Nav;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_BTN_Conf;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_BTN_Wrong;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_BTN_MicroConfirm;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_BTN_MicroCancel;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_BTN_Prev;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_BTN_Next;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_BTN_Smash;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_BTN_Kaching;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_LevelUp;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_Revive;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_Defeated;
        /// <summary>
        /// SFX_Dice_1 and SFX_Dice are two separate fields, so loading one leaves the other null.
        /// </summary>
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_Dice_1;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_Dice;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_DiceSix;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_AIDice;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_Select;
        /// <summary>
        /// The numbered death sounds are separate fields rather than an array, so one cannot be
        /// picked by indexing with a number, and each added variant needs its own field and its own
        /// load.
        /// </summary>
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_InGame_MonsterDead;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_InGame_MonsterDead2;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_InGameMonsterDeadFlare;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_InGame_MonsterDead3;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_InGame_MonsterDead4;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_InGame_MonsterDead5;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_InGame_MonsterDead6;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_InGame_MonsterDead7;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_InGame_MonsterDead8;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_InGame_MonsterDead9;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_InGame_MonsterDead10;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_InGame_MonsterDead11;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_BossLand;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_InGame_Subdue;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_InGame_MonsterCaptured;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_Ingame_PoisonDamage;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_CaptureDice_Stop;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_ATK_Boulder;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_ATK_Sword;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_ATK_FireBall;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_WobbleFireballAttack;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_ATK_SpinnyThing;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_ATK_StartMeteorShower;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_ATK_Spikes_UpwardsAttack;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_Attack_Drip;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_Attack_Splash;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_ATKStart_BoulderJump;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_AttkBoulderLand;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_ATKStart_Sword;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_ATKStart_FireBall;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_WobbleFireballAttackStart;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_ATKStart_SpinnyThings;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_ATK_MeteorShower;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_ATK_Lightning;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_PVP_BreakLock;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_PVP_OpenCrate;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_CycleCriticle;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_Double;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_New_DiceMoveBuilder;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_New_DiceBeginSpin;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_New_DiceBuil1;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_DiceBirth2;
        /// <summary>
        /// These five lack the SFX_ prefix but are the same static SoundEffect type, so the same
        /// rule of being null until loaded applies to them.
        /// </summary>
        static Microsoft.Xna.Framework.Audio.SoundEffect CoinBounce;
        static Microsoft.Xna.Framework.Audio.SoundEffect TreasureChestOpen;
        static Microsoft.Xna.Framework.Audio.SoundEffect SFX_TreasureChestNoiseOpen;
        static Microsoft.Xna.Framework.Audio.SoundEffect RepairBuilding;
        static Microsoft.Xna.Framework.Audio.SoundEffect SwipeToTown;

        /// <summary>
        /// A field with no access modifier, like this one, is private to Game1. Because Game1 is
        /// partial, every part of the class can still reach it.
        /// </summary>
        SingleSignInPopUpScreen singleSignInScreen;


        /// <summary>
        /// The controllers and screens from here on are mostly instance fields, so a second Game1
        /// would start with its own unset copies of them rather than sharing these.
        /// </summary>
        private TipScreenController tipscreencontroller;

        private StickerCollectionManager stickerviewer;

        private WheelOfFortuneManager wheeloffortune;

        private ShopController shopcontroller;

        /// <summary>
        /// Being internal static, PDelay is one value that any class in the assembly reads and
        /// writes directly, without a Game1 reference.
        /// </summary>
        internal static PurchasingDelay PDelay;

        /// <summary>
        /// Public but per instance: outside code reaches localplayer only through a particular
        /// Game1, unlike the static fields around it.
        /// </summary>
        public Player localplayer;

        /// <summary>
        /// Vector2 is a struct, so this starts at (0, 0), meaning no offset, rather than null.
        /// </summary>
        public Microsoft.Xna.Framework.Vector2 CameraShakeOffset;
        internal static ActiveTutorialMode tutorialmode;
        TeleText DungeonRoomNumberTeleText;
        GameObject DungeonRoomNumberGameObject;
        /// <summary>
        /// An XNA SpriteBatch is constructed from a GraphicsDevice, so spriteBatch can only be
        /// created once the device that graphics manages exists.
        /// </summary>
        public Microsoft.Xna.Framework.GraphicsDeviceManager graphics;
        public Microsoft.Xna.Framework.Graphics.SpriteBatch spriteBatch;

        /// <summary>
        /// Public static and writable from anywhere, so it holds whatever was last stored, not a
        /// value tied to one Game1.
        /// </summary>
        public static bool MonsterRoomActiveNow;

        int CurrentNumberOfMonstersAlive;
        /// <summary>
        /// GameFont is a single static font, so every draw call that uses it shares the one loaded
        /// instance.
        /// </summary>
        public static Microsoft.Xna.Framework.Graphics.SpriteFont GameFont;
        private ResultsScreenController resultsscreencontroller;

        public int SelectedLocalPlayerID;

        RiskyTowerResultsManager riskytowerresultsmanager;

        bool ShownStartIntroForHuntingGrounds;

        Dice[] Gamedice;
        private DailyDungeon dailydungeon;
        internal static IAP_OverLayController iapoverlay;

        /// <summary>
        /// This private static int starts at 0 and can only be read through code in Game1.
        /// </summary>
        static int _ActiveevelNow;

        private NewContentHUBManager newcontenthub;
        public static int ActiveLevelAreaModifier;
        private PixelDice.Coppa.CoppaManager coppamanager;
        private SplashScreen splashscreen;
        private Preview preview;
        /// <summary>
        /// SpeedUpAvctive is static, while SpeedUp, RolledAOneSpeedUpActivated and
        /// usePauseScreenSpeedUp are separate fields, so setting one leaves the others unchanged.
        /// </summary>
        internal static bool SpeedUpAvctive;
        /// <summary>
        /// Both hold DateTime.MinValue until assigned, which sorts before any real time stamp.
        /// </summary>
        internal static DateTime SaveTimeStamp;
        internal static DateTime LastCloudSaveDateTime;

        internal SignInChange SignInChanger;

        internal version_number_force_update versionnumber_forceupdate;

        RevalScreenController PokemansRevaelaScreen;

        RiskyTowerIntroManager riskytowerintro;

        QuestResultsScreenManager questresultsscreen;
        internal MonsterIslandMainPage monsterIsland;

        GoogleSummerSaleController googlesplash;
        MigrationRewardScreen migrationScreen;

        SpringUIManager springUIManager;

        Google40SaleController google40Splash;
        Texture2D googleSaleSplash;

        public LoadingContent loadContentDele;

        /// <summary>
        /// A static reference to an Activity keeps that Activity reachable, and so not collected,
        /// for as long as the field points to it.
        /// </summary>
        public static Android.App.Activity refmainActivty;

        /// <summary>
        /// Each dungeon table is null until assigned, so reading Length or an element before then
        /// throws.
        /// </summary>
        public static DungeonDefiniton[] DungeonDataArray_NearbyVillage;
        public static DungeonDefiniton[] DungeonDataArray_ValleyOfTombs;
        public static DungeonDefiniton[] DungeonDataArray_ForestOfTrees;
        public static DungeonDefiniton[] DungeonDataArray_Lake;
        public static DungeonDefiniton[] DungeonDataArray_CavesofHotFire;

        /// <summary>
        /// Rerolled and ReRollTimer are instance fields, so a new Game1 starts them at false and 0
        /// whatever an earlier one held.
        /// </summary>
        bool Rerolled;
        float ReRollTimer;
        int SpecialLevelOfMonsterJustCaptured;
        internal static QuestTrackintVessel QuestTracker;
        PVP_BattleIntroManager stakesmanager;
        SpecialController specials_ontroller;
        bool PVP_LocksJustBroken;
        SHufflePurchasePopUpButton ShufflePopUp;
        TutorialHand tutorialhand;
        PVP_EarnTrophyDiceRewardDisplay gettrophydicedisplay;
        PVP_Trophychest_Manager pvp_trphyChestManager;
        PVP_Critical_Manager pvp_criticalManager;
        GameLoopCoinCounter gameloopcoincounter;
        /// <summary>
        /// This list is null until created, unlike MonsterCaughtinOrderDuringThisGame.
        /// </summary>
        internal static List<Vector2> HealthBarLocations;
        internal static RiskyDiceController riskydicecontroller;
        internal static PoisonDeathEffect poisoneffect;
        bool SlotFullMessageDisplayed;
        PheonixUpPopUpButton pheonixUpPopUp;
        PauseManager pausemanager;
        GameOverEvent gameoverevent;
        /// <summary>
        /// GamePaused is static while pausemanager is per instance, so the flag is one shared value
        /// no matter which Game1 owns the manager.
        /// </summary>
        internal static bool GamePaused;
        int ChestCoinSpawnOneframeLimit;
        public GameOverlayController gameOverlaycontroller;
        bool RolledAOneSpeedUpActivated;
        internal static TutorialArrow CharacterPointer;
        int CascadeCoinsWaitingToBeSpawned;
        Vector2 ActiveChestLocation;
        CapturedEnemySequence capturedenemysequence;

        public static bool PlayerTakingTurn;
        bool PlayerKilledAnEnemy_WaitForEnemyToBeDeleted;

        /// <summary>
        /// The rolling values come in pairs, a _JustDice value and a _WithItems value, held in
        /// separate ints. Nothing links them, so updating one does not change the other. Only
        /// CurrentAttackValue and CurrentPoisonAttackValue are public.
        /// </summary>
        public int CurrentAttackValue;
        /// <summary>
        /// This one is internal static, unlike its neighbours, so it is shared across instances and
        /// readable by other classes in the assembly.
        /// </summary>
        internal static int CurrentDiceThatCanRollAOneValue;
        int CurrentRollingAttackDiceValue_JustDice;
        int CurrentRollingElementalDiceValue_JustDice;
        int CurrentRollingAttackValue_WithItems;
        int CurrentRollingPoisonValue_WithItems;
        int CurrentRollingElementalValue_WithItems;
        int CurrentHealthBonusValue;
        int CurrentRollingHealthValue_WithItems;
        int CurrentRollingHealthBonusValue_JustDice;
        int CurrentVampireAttackValue;
        int CurrentRollingVampireBonusValue_JustDice;
        /// <summary>
        /// MultiTargetDiceForHealth is an instance field, but MultiTargetDiceAttack and
        /// MultiTargetDicePoison are static, so only the health flag starts fresh with each Game1.
        /// </summary>
        bool MultiTargetDiceForHealth;
        internal static bool MultiTargetDiceAttack;
        internal static bool MultiTargetDicePoison;
        public int CurrentPoisonAttackValue;

        int GamePadTrackerDIceRollingCounter;
        int CurrentRollingPoisonDiceValue_JustDice;
        bool RollComplete;
        int NumberOfDiceRolling;
        bool MonsterSelected;

        float WaitTimer;

        public bool GameOverFromPoisonDamage;

        bool MonstersOn;

        /// <summary>
        /// This is the only collection here that is created at its declaration, so it is never null
        /// at startup. Because it is static, its contents carry over from one game to the next
        /// unless it is cleared. A List keeps insertion order.
        /// </summary>
        internal static List<int> MonsterCaughtinOrderDuringThisGame = new List<int>();

        internal List<Coins> coins;
        HealthUpEffect healthupeffect;

        /// <summary>
        /// The _Temp arrays are separate from the lists below and are null until created, so
        /// reading Length before then throws.
        /// </summary>
        int[] MonstersCapturedThisRound_Temp;
        int[] MonstersCapturedThisRound_BUT_DID_NOT_FIT_Temp;
        /// <summary>
        /// These two lists are independent. Nothing in their types ties the entry at one index in
        /// the colour list to the same index in the ID list, so if they are read as pairs, adds and
        /// removes must be applied to both in step.
        /// </summary>
        List<Microsoft.Xna.Framework.Vector3> MonstersCapturedSecondaryColours_Temp;
        List<int> IDForMonstersCaptured_SecondaryColour;

        public int[] MonstersSeenThisRound_Temp;

        /// <summary>
        /// Each mode flag is a separate static bool, and nothing in these declarations makes them
        /// exclusive, so several can be true at once.
        /// </summary>
        internal static bool PVP_Active;
        internal static bool StickerBattleActive;
        internal static bool FreedomRoomActive;

        int MonsterID_ForMonsterinCapture;

        /// <summary>
        /// Like monsters below, these arrays hold SmartObject references and start null; their
        /// lengths are fixed when each array is created.
        /// </summary>
        SmartObject[] PlayerTeam;
        SmartObject[] EnemyTeam;

        StorySceneManager storymanager;

        FreedomRoomController freedomeroommanager;


        InGamePremiumPurchase ingame_uncutdice_premiumpurchase;

        GameLoop_TurnSkip turnskip;

        bool ZoomSet;
        TreasureRoom treasureroom;
        /// <summary>
        /// TreasureRoomActiveNow is a public instance field, while the story room and boss flags
        /// next to it are static, so they do not share the same lifetime.
        /// </summary>
        public bool TreasureRoomActiveNow;
        internal static bool StoryRoomActiveNow;
        public static bool BossActiveNow;

        float DungeonIntroTimer;
        /// <summary>
        /// OpponentLevel is static, so it holds its value across Game1 instances and starts at 0.
        /// </summary>
        internal static int OpponentLevel;

        public static bool usePauseScreenSpeedUp;

        /// <summary>
        /// A string field defaults to null, not to an empty string, so reading Length before
        /// assignment throws.
        /// </summary>
        internal static string CurrentAttackingMonsterName;
        public static GameRoundState gameroundstate;

        internal static bool WaitForFadeBeforeGoingToDungeonIntroSetUp;
        /// <summary>
        /// These room counts are static ints that start at 0, so both the minimum and maximum
        /// monsters per room read as 0 until set.
        /// </summary>
        internal static int CurrentRoom;
        internal static int MaximumRoomsOnThisLevel;
        internal static int MinMonstersPerRoom;
        internal static int MaxMOnstersPerRoom;
        bool GameLoop_SetUpNewMonsters;
        /// <summary>
        /// The length of the monsters array and the separate NumberOfMonsters count are
        /// independent, so changing one does not update the other.
        /// </summary>
        public SmartObject[] monsters;
        int NumberOfMonsters;
        Dungeon dungeon;
        bool RiskyDiceCollectionModeIsQuick_CycletoPlayerTurnSetUp;
        public Texture2D DungeonTiles;
        public Texture2D HUDSheet;
        DeathSkull deathskull;
        float TimeAfterMonsterTransition;
        float TimerForCaptured;
        /// <summary>
        /// This array is null until assigned, so check it before indexing.
        /// </summary>
        public static int[] TreasureRoomIndexes;

        /// <summary>
        /// Both ease speeds start at 0, so any step that is scaled by one of them moves nothing
        /// until it is set.
        /// </summary>
        static float WorldOriginEaseOutSpeed;
        static float WorldOriginEaseInSpeed;
        bool DiceTransitionActive;
        /// <summary>
        /// The attack modifiers start at 0, not 1, so a value multiplied by one before assignment
        /// becomes 0; for example, 12 * 0 gives 0.
        /// </summary>
        float ForestAttackMultiplier;
        float FireAttackModifier;
        float WaterAttackModifier;
        float PhoenixUpReturnPointX_worldOrigin;
        float NeutralAttackModifier;
        float PoisonAttackModifier;
        bool rollAllDice;
        int counter;
        PheonixUp_RebirthEffect pheonixebirthFX;
        TreasureChest[] treasurechests;
        List<DicePoints> dicepoints;
        HudFrame HUDFrame;
        GameObject Sword;
        GameObject SwordOverLay;
        GameObject GreenFlashing;
        GameObject ReRollButton;
        GameObject AttackButtonHighLight;
        GameObject ConfirmAttackHighlight;
        GameObject AttackHUD;
        /// <summary>
        /// ObjectiveBar is static while the other HUD objects here are per instance, so it is
        /// shared across Game1 instances.
        /// </summary>
        static GameObject ObjectiveBar;
        /// <summary>
        /// Each HUD offset has a current value, a target value and a lerp timer held in separate
        /// fields. All start at zero, so current and target are equal until a target is set.
        /// </summary>
        Vector2 DiceHudOffset;
        Vector2 AttackHudOffset;
        Vector2 DiceHudTargetOffset;
        Vector2 AttackHudTargetOffset;
        float AttackHuDLerpTimer;
        float DiceHUDLerpTimer;
        public bool DrawItemsForPlayer;
        public bool DrawSplitForPlayer;
        public bool DrawItemsForMoneters;
        bool DiceRolling;
        public bool drawattack;
        TurnBanners turnbanner;
        public Vector2 EnemyTurnOffSet;
        GameObject EnemyTakingTurnObject;
        GameObject RollAllButton;

        /// <summary>
        /// These switches are static and start false. Until something sets them, each switch named
        /// "Disabled" reads as not disabled.
        /// </summary>
        internal static bool Feature_CharacterSelectIconsDisabled_OnlyDrawHeroNoClickAllowed;
        internal static bool Feature_Customization_DiceCustomizationDisabled;
        internal static bool Feature_Customization_DiceSmasherDisabled;
        internal static bool Feature_Customization_ItemCustomiation_Disabled;
        internal static bool Feature_Customization_CaptureDiceDisabled;
        internal static bool Feature_MenuStatusBarFullyDisabled;
        internal static bool Fature_MinerForUncutDiceHasBeenNotBeenFoundYet;
        internal static bool Feature_ArchitectsOfficeIsDisabled;
        internal static bool feature_SolleviaButtonDisabled;
        internal static bool Feature_MenuStatusBarFullyDisabled_ShowingPhoenixAndCoins;
        internal static bool Feature_TrainShopIsDisabled;
        internal static bool OLD_Feature_MonsterHunterDisabled;
        internal static bool MonsterHunterBuildingDisabled;
        internal static bool Feature_ZangiefAutoHintButtonInLevelSelectDisabled;
        internal static bool Feature_MonsterFreedom_releasesystemDisabled;
        internal static bool Feature_HypperMonstersDisabled;
        internal static bool Features_DiceSmashingDisabled;
        internal static bool Feature_RiskyDiceDisabled;
        internal static bool Feature_Enhance_FuseDisabled;
        internal static bool Feature_TownMapDisabled;
        internal static bool Feature_TownHintUIDisabled;

        float MenuTimer;
        internal MenuStatusBar menustatusbar;
        FramedButton[] MonsterSwapButtons;
        GameObject Logo;
        ScrollingBackground scrollingbackgroundformenu;
        public int CurrentlySelectedMonsterIDFromMonsterPedia;
        FramedButton[] MonsterpediaButtons;
        ResultsScreen resultsScreenObject;
        public TitleScreen titlescreen;
        internal WorldMap worldmap;
        internal static bool CameFromResultsScreen;
        internal PartyPortraits partyportraits;
        internal static ScreenHeadingController ScreenHeading;
        float TotalDistanceMen8uDragged;
        /// <summary>
        /// These follow the same current, target and timer triple as the HUD offsets.
        /// </summary>
        internal Vector2 ScrollerOffsetForTransitions;
        internal Vector2 ScrollerOffsetForTransitionsTarget;
        float ScrollerOffsetForLerpTimer;
        /// <summary>
        /// The crowns and tick are static GameObjects, one set shared by the type, unlike the
        /// per-instance button lists that follow.
        /// </summary>
        internal static GameObject GreyCrown;
        internal static GameObject GoldCrown;
        internal static GameObject GreyTick;
        internal List<FramedButton> framedbuttons;
        internal List<FramedButton> submenubuttons;
        internal FramedButtonScroller submenuscroller;
        bool ScrollerActive;
        /// <summary>
        /// Both arrays start null, and their lengths are not tied to each other or to any level
        /// count by their declarations.
        /// </summary>
        float[] LevelUnlocksPercentComplete;
        int[] Levels_new_AllMonstersSeen_AllMonstersCaptured;
        public int ActiveMenuDice_Player_Monster_MonsterSelect;
        FramedButton[] PerksButtons;
        UpgradeButton[] upgradebuttons;
        UpgradeOverlay upgradeoverlay;
        /// <summary>
        /// The customization offset is another current, target and timer triple, starting at zero.
        /// </summary>
        Vector2 Customization_VerticalOffset;
        Vector2 Customization_VerticalOffsetTarget;
        float Customization_VerticalOffsetLerpTimer;
        GameObject[] GameobjectsForTextAlpha;
        Dice[] CustomDiceListForSelectedCharacter;
        Menu_MonsterSlots[] menumonsterslots;
        MonsterCustomizationController[] monstercustomizationControler;
        GameObject MiniDiceFrame;
        GameObject MiniDiceSwapTextBox;
        public bool AllowVerticalHUDToAutoReturn;
        public bool BlockTapsOnDiceSlots;
        GameObject BlandCharacter;
        bool HeroSelectedAndTransitionComplete;
        bool HeroCustomizationActive;
        public float HeroLocationandScaleLerpTimer;
        bool Menu_MonsterPartyCharacterSwapActive;
        public int MonsterSlotThatMonsterWasJustBondedTo;
        public int SelectedMonsterSlot;
        Vector2 LogoPosTarget;
        float LogoLerpTimer;
        /// <summary>
        /// A rectangular array: every row has the same length, fixed when the array is created.
        /// </summary>
        internal Monster[,] Monsters;
        bool DoNotResetMonsterPediaViewOnStartPage;
        int MonsterpediaSelectionOverrideValue;
        /// <summary>
        /// MonstersLerping is a flag kept apart from the offset, target and timer fields, so it
        /// does not change when they do.
        /// </summary>
        bool MonstersLerping;
        float MonsterMenuOffsetX;
        float MonsterMenuOffsetLerpTimer;
        float MonsterMenuTargetX;
        public bool DiceLerpingToChangeDiceForMonsterInPartySelect;
        public bool DiceLerpingToChangeToSelectedPlayerOrMonsterInParty;
        public int MonsterID_SelectedInPartSwapViewer;
        public int MinsterIndex_FromPetMonsterList_SelectedinSwapViewer;
        /// <summary>
        /// Paging state is held in plain ints starting at 0, so page 0 and an offset of 0 are the
        /// values before anything is set.
        /// </summary>
        public int MonsterPageOffset_NumberOfMonstersInArrayToOffsetBy;
        public int CurrentMonsterPage;
        FramedButton[] MonsterpediaPageSelectButtons;
        public int MonsterPediaHowingAllMonsters_SeenMonsters_OrCapturedMonsters;
        MonsterPedia monsterpedia;
        bool SHowingMonsterHunterScreen;
        MonsterHunterManager monsterhuntermanager;

        UIButton mAchievement;
        TweakButton mSoundFX;
        TweakButton mMusicFX;
        UIButton mCloud;
        UIButton mSupport;
        UIButton mCredits;
        UIButton mLeaderBoard;
        UIButton mManual;
        UIButton mLanguage;
        GooglePlaySignInButton googlePlayButton;
        GooglePlaySignInButton googleAchievementsButton;
        GooglePlaySignInButton googleLeaderboardsButton;
        LerpHandler_Float lerpForGoogleButton;
        LerpHandler_Float lerpForGoogleExtraButtons;
        /// <summary>
        /// IsSignedIn is private and IsGamerSignedIn further down is public; they are separate
        /// bools, so setting one does not change the other.
        /// </summary>
        bool IsSignedIn;
        /// <summary>
        /// A compile-time constant, shared by every instance.
        /// </summary>
        const float mLerpSpeed = 1.7f;
        LanguageSelectManager languageselectmanager;
        /// <summary>
        /// Invoking either delegate while it is still null throws.
        /// </summary>
        CallbackFunc mDelegateUpdateFunc;
        CallbackFunc mDelegateDrawFunc;
        bool Setup;
        WeeklyMonstersManager weeklymonstermanager;
        ShopInteriorManager shopinteriormanager;
        MonsterHunterScreenManager monsterhunterscreenmanager;
        CloudSaveReminderScreen cloudSaveReminerScreen;
        KeyboardControlsLayout keyboardcontrols;
        AutoHintHintScreen autohintscreen;
        HuntingGroundsIntro huntinggroundsintro;
        MonsterPediaFusionManager fusionmanager;
        internal static string AmazonErrorString;
        Lerp_OffsetManager lerpmanager;
        internal static bool OverlayExiting;
        DiceSmasher diceSmasher;
        ErrorScreenController errorscreencontroller;
        internal PurchaseSomethingForUncutDiceManager StaminaResetManager;
        InfoOverlay infooverlay;
        OverlayForBuyingCaptureDice buyCaptureDiceOverLay;
        OverlayForBuyingMonsterSlotInDiceCustomizationScreen Buying_PremiumMonsterSlot;
        Texture2D CharacterSheet;

        /// <summary>
        /// The counts are ints while the two averages are floats. An average built from int counts
        /// needs float division: 7 / 2 in int is 3, but 7f / 2 is 3.5. Integer division by a zero
        /// count throws DivideByZeroException.
        /// </summary>
        float ResultsTimer;
        internal static bool LevelFailed;
        int EnemiesKilledThisRound;
        int DiceRolledThisRound;
        int EnemiesCapturedThisRound;
        int NewEnemiesEncounteredThisRound;
        float AverageAttackValue;
        int AttackPointsRolledThisRound;
        float AverageEnemyAttackValue;
        internal static bool FromChanceScreen;

        public bool IsGamerSignedIn;
        /// <summary>
        /// Invoking this delegate while it is still null throws, so assign it before any sign-in
        /// completes.
        /// </summary>
        public AsyncCallback SignInSuccess;
        /// <summary>
        /// Null until assigned, like every string field here.
        /// </summary>
        string _categoryOrLeaderBoardID;
        float AdvertRefreshTimer;

        /// <summary>
        /// Both multipliers start at (0, 0), so a vector multiplied by one before assignment
        /// collapses to (0, 0).
        /// </summary>
        public static Vector2 ScreenRatioUpwardsMultiplier;
        public static Vector2 ScreenRationReductionMultiplier;
        /// <summary>
        /// The platform switches also start false, so every capability named here reads as off
        /// until it is set.
        /// </summary>
        internal static bool Platform_IsMobile;
        internal static bool Platform_AdvertsEnabled;
        internal static bool Platform_AchievementsEnabled;
        internal static bool Platform_OnlineScoresEnabled;
        internal static bool Platform_LinksToStoreEnabled;
        internal static bool Platform_InAppPurchasesEnabled;
        internal static bool Platform_GamePadSupported;
        internal static bool Platform_Amazon;
        internal static bool Platform_Nook;
        internal static bool Platform_WP7;
        /// <summary>
        /// ScreenResolution also starts at (0, 0), so a ratio that divides by one of its components
        /// before assignment gets a zero divisor.
        /// </summary>
        internal static Vector2 ScreenResolution;
        /// <summary>
        /// DeltaTime is a public per-instance float that starts at 0.
        /// </summary>
        public float DeltaTime;
        internal static float VerticulOrigingHeightOffset;
        /// <summary>
        /// System.Random is not thread-safe, so this single shared instance should be used from one
        /// thread at a time. It is null until assigned.
        /// </summary>
        internal static System.Random Rnd;
        /// <summary>
        /// ContentManager.Unload releases every asset loaded through that manager, so holding
        /// music, sound effects and splash assets in three managers means unloading one leaves the
        /// others loaded.
        /// </summary>
        public ContentManager MusicMngr;
        public ContentManager SFXMngr;
        public ContentManager SplashMngr;
        internal static bool CameFromCloud;
        public static Vector2 WorldOrigin;
        /// <summary>
        /// Both volumes start at 0 until assigned.
        /// </summary>
        static float _MusicVolume;
        static float _SFXVolume;
        /// <summary>
        /// The target and current vectors are separate Vector3 fields, both starting at (0, 0, 0),
        /// so they match until the target is changed.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector3 TargetWorldOriginandScale;
        public static Microsoft.Xna.Framework.Vector3 WorldOriginandScale;
        public static Vector2 ZoomOrigin;

        #region Touch Input
        internal static bool InputHasBeenCleared;

        /// <summary>
        /// GestureTapLocation starts at (0, 0), unlike TouchStartLocation and TouchLocation below.
        /// </summary>
        Microsoft.Xna.Framework.Vector2 GestureTapLocation;
        int TouchCounter;
        int releasecounter;
        float TouchHistoryTimer;
        bool waitaframetoslearhistory;
        bool mouseButtonDown;
        /// <summary>
        /// These two start at (-1000, -1000) instead of (0, 0), so a test against the zero vector
        /// will not treat them as the screen's top-left corner.
        /// </summary>
        Vector2 TouchStartLocation = new Vector2(-1000, -1000);
        Vector2 TouchLocation = new Vector2(-1000, -1000);
        bool TapOnRelease;
        float TouchTimeStamp;
        /// <summary>
        /// The four swipe directions are separate bools, so nothing in their declarations stops two
        /// of them being true at the same moment.
        /// </summary>
        bool SwipeUp;
        bool SwipeRight;
        bool SwipeDown;
        bool SwipeLeft;
        float TotalDragLength;
        bool DebugMouseCanClick;
        /// <summary>
        /// DragVector is private, while DragVectorThisFrame is public, so only the per-frame vector
        /// can be read from outside Game1.
        /// </summary>
        private Vector2 DragVector;
        public Vector2 DragVectorThisFrame;
        public bool DragActive;
        bool DragDraged;
        bool DragUsedAsSwipe;
        bool mousedownlastframe;
        float DragSpeed;
        bool DragHasCollided;
        /// <summary>
        /// This starts at (0, 0) while TouchLocation starts at (-1000, -1000), so the two differ by
        /// (-1000, -1000) until both have been assigned.
        /// </summary>
        Vector2 TouchLocationLastFrame;
        #endregion

        #region multitouch delcarations
        /// <summary>
        /// MultiTouchTapArray is per instance, while MultTouchTouchLocations is internal static and
        /// shared across the assembly.
        /// </summary>
        Microsoft.Xna.Framework.Vector2[] MultiTouchTapArray;
        internal static Vector2[] MultTouchTouchLocations;

        /// <summary>
        /// The count for this frame is public static, while the count for the last frame is a
        /// private instance int, so they can belong to different Game1 instances.
        /// </summary>
        public static int CurrentNumberofTouchesThisFrame;
        int NumberOftouchesLastFrame;
        int TapLocationCounter;
        int Touchlocationcntr;
        #endregion

        #region Xbox CLasses
        /// <summary>
        /// These are static, so both sets of pre-mapped states are shared by every Game1 instance.
        /// </summary>
        public static GamePadState_PreMap[] gamepadstates_premapped;

        /// <summary>
        /// Mobile_Buttonstate and Mobile_Buttonstate2 are single values, not arrays like the
        /// gamepad states above.
        /// </summary>
        public static MobileButtonState_PreMap Mobile_Buttonstate;
        public static GamePadState_PreMap[] gamepadstates_premapped2;
        public static MobileButtonState_PreMap Mobile_Buttonstate2;

        #endregion

        #region Game in app purchase items
        // [MARKETPLACE]
        internal const string IdentifierUncutDice_Pack_Lvl1 = "com.sollenex.mobile.tinydicedungeon.google.t02_hard";
        /// <summary>
        /// The pack identifiers are const, so their text is copied into every place that uses them
        /// at compile time. They are internal, so only this assembly can see them.
        /// </summary>
        internal const string IdentifierUncutDice_Pack_Lvl2 = "com.sollenex.mobile.tinydicedungeon.google.t05_hard";
        internal const string IdentifierUncutDice_Pack_Lvl3 = "com.sollenex.mobile.tinydicedungeon.google.t10_hard";
        internal const string IdentifierUncutDice_Pack_Lvl4 = "com.sollenex.mobile.tinydicedungeon.google.t20_hard";
        internal const string IdentifierUncutDice_Pack_Lvl5 = "com.sollenex.mobile.tinydicedungeon.google.t50_hard";
        internal const string IdentifierUncutDice_Pack_Lvl6 = "com.sollenex.mobile.tinydicedungeon.google.t60_hard";

        /// <summary>
        /// These two are also const and internal and follow the same suffix pairing as the uncut
        /// dice packs.
        /// </summary>
        internal const string IdentifierMonsterBargain_01 = "com.sollenex.mobile.tinydicedungeon.google.t05_nbp";
        internal const string IdentifierMonsterBargain_02 = "com.sollenex.mobile.tinydicedungeon.google.t07_nbp";


        /// <summary>
        /// Each price is paired with a pack identifier only by its number suffix. For example,
        /// price1 (1.99f) goes with Pack_Lvl1 and price6 (99.99f) goes with Pack_Lvl6. Nothing in
        /// the code enforces this pairing, so adding, removing or reordering a pack means editing
        /// both lists together.
        /// </summary>
        const float IdentifierUncutDice_Pack_hardcoded_price1 = 1.99f;
        /// <summary>
        /// These price consts have no access modifier, so they are private to Game1, while the
        /// identifiers above are internal and visible across the assembly.
        /// </summary>
        const float IdentifierUncutDice_Pack_hardcoded_price2 = 4.99f;
        const float IdentifierUncutDice_Pack_hardcoded_price3 = 9.99f;
        const float IdentifierUncutDice_Pack_hardcoded_price4 = 19.99f;
        /// <summary>
        /// A float cannot hold most two-decimal prices exactly. 49.99f and 99.99f are stored within
        /// a few millionths of the written value, so round to two places before showing or
        /// comparing them.
        /// </summary>
        const float IdentifierUncutDice_Pack_hardcoded_price5 = 49.99f;
        const float IdentifierUncutDice_Pack_hardcoded_price6 = 99.99f;

        /// <summary>
        /// These pair with IdentifierMonsterBargain_01 and _02 by suffix in the same way: _01 is
        /// 4.99f and _02 is 6.99f.
        /// </summary>
        const float Identifier_MonsterBargain_01_price = 4.99f;
        const float Identifier_MonsterBargain_02_price = 6.99f;

        /// <summary>
        /// All three flags start false, as bool fields do.
        /// </summary>
        bool Pack1Purchased;
        /// <summary>
        /// Being instance fields, all three flags restart as false in a new Game1, whatever an
        /// earlier instance held.
        /// </summary>
        bool Pack2Purchased;
        bool Pack3Purchased;


        /// <summary>
        /// This is static, so one observer is shared by the type. It stays null until assigned.
        /// </summary>
        public static Game1.InAppPurchaseObserver purchaseObserver;
        #endregion

        #region Menu switches
        /// <summary>
        /// Both menu switches are static, so they keep their values between screens and Game1
        /// instances until reassigned.
        /// </summary>
        internal static bool ForceIgnoreHeroSelectInRiskyTower;
        /// <summary>
        /// Like any int field it starts at 0.
        /// </summary>
        internal static int DiceSlotToAutoSelect;
        #endregion

        float SCreenTimer;

        internal static bool HasComeFromWorldMap_NewTrophyDiceReveal;


        /// <summary>
        /// These flags start false, so nothing counts as awaited until one of them is set.
        /// </summary>
        internal static bool WaitingForServerTimeStamp;
        internal static bool WaitingForLocalPlayerPublicTrohyDice;
        internal static bool WaitingForLocalPlayerPrivateTrophyDice;
        internal static bool WaitingForLocalPlayerFrozenTrophyDiceCount;
        internal static bool WaitingForLocalPlayerLastPlayedTimeStamp;

        /// <summary>
        /// The tutorial state is per instance and starts at index 0, timer 0 and every draw flag
        /// false, so no tutorial arrow, box, character or finger swipe is drawn until one of those
        /// flags is set.
        /// </summary>
        int tutorialIndex;
        TutorialBox tutorialbox;
        float TutorialTimer;
        bool SpeedUp;
        bool DrawTutorialArrow;
        /// <summary>
        /// This list of arrows is null until created, so adding to it first throws.
        /// </summary>
        List<TutorialArrow> tutorialarrows;
        bool DrawTutorialBox;
        public int MenuTutorialCounter;
        /// <summary>
        /// This alpha starts at 0, which is fully transparent when used as a colour multiplier.
        /// </summary>
        float ScreenFadeForceDrawAlphaForMenuTutorials;
        public bool DrawCustomizationName;
        public bool DrawDiceDescriptions;
        public bool BlockDiceSwapTaps;


        TutorialCharacterForTown tutorialcharacter;
        bool DrawTutorialCharacter;



        MenuTutorialFingerSwipeExample fingerswipeexample;
        public bool DrawFingerSwipe;


        /// <summary>
        /// Static, so it stays set across Game1 instances until cleared.
        /// </summary>
        internal static bool WillZoonOutToMapAfterThisTutorialIsComplete;
    }
}
