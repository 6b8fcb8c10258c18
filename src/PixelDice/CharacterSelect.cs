/*
 * Runs a party-selection screen built from two icon sets: a row whose icon 0 is the current hero
 * and whose later icons are that hero's monster party slots, and an optional grid listing either
 * every hero or the hero's backup monsters. UpdateCharacterSelect is the per-frame driver. It
 * routes taps to the row first and then to the grid, polls the icon animations and the swap
 * buttons, and passes control to the customization controller. A switch between level, hero and
 * monster modes starts icon lerps and records a pending state. A completion check then compares
 * each icon's LocationAndScale with its TargetLocationAndScale before the arrays are rebuilt.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace PixelDice
{
    /// <summary>
    /// Instance members hold the two icon arrays and the animation flags; static members hold
    /// helper objects, selection indices and one-shot flags that other code reads and writes. The
    /// constructor replaces the helpers and resets the mode, but leaves indices such as
    /// SelectedPetMonsterControllerID and MonsterSelectedFromGrid_NotNoGRID as they were.
    /// </summary>
    internal class CharacterSelect
    {
        /// <summary>
        /// Created anew on every SetUpScreenForMenu_MissionSelect call and null before the first
        /// one, which is why update, draw and DeactivateLevelSelect all test it for null first.
        /// </summary>
        private static StickerCollectionButton stickerviewbutton;
        /// <summary>
        /// Static, so the Check and Focus methods can lerp the party message on or off without a
        /// reference to the screen instance.
        /// </summary>
        internal static LevelSelect_SelectPartyMessage characterselectmessage;
        /// <summary>
        /// One-shot request read in UpdateCustomizationController, where it makes the frame behave
        /// as if the customization controller had reported an exit; it is cleared there whether or
        /// not a mode change follows.
        /// </summary>
        internal static bool BeginTransition_ForcedFromOKButton = false;
        /// <summary>
        /// Shared helper for the swap buttons; its static fields UnnasignableMonster_NOGRID_ID,
        /// BlockLerpBackOn and UnnasigningMonster_VisuallyLerping_BlockGridTaps are read and
        /// written directly by this class during a swap or an unassign.
        /// </summary>
        internal static CharacterSelect_MonsterSwapButtons monsterSwapButtons;

        /// <summary>
        /// Recreated by the constructor and given a new SetAlpha call in
        /// SetUpScreenForMenu_MissionSelect; UpdateColourObjects advances it every frame along with
        /// the other shared colour objects below.
        /// </summary>
        internal static GameObject AlphaOverrideForIcons = new GameObject();
        /// <summary>
        /// These shared colour objects are restarted with fixed ColourCycle arguments on each
        /// UpdateColourObjects call and then advanced by DeltaTime, so icons that read them all
        /// flash in step.
        /// </summary>
        internal static GameObject FastFlashingForSelect = new GameObject();
        internal static GameObject FastFlashingLessExtreme = new GameObject();
        internal static GameObject MidFlashingForSelect = new GameObject();
        internal static GameObject SlowerFlashingForSelect = new GameObject();
        /// <summary>
        /// Alternates its alpha direction rather than using ColourCycle; SuperSlowCyclingAlphaTimer
        /// counts seconds since the last reversal and is zeroed once it passes 1.4.
        /// </summary>
        internal static GameObject SuperSlowCyclingAlpha = new GameObject();
        internal static float SuperSlowCyclingAlphaTimer = 0f;

        /// <summary>
        /// Selects what the grid is built from: GridHeroCharacterSelectComingOn makes a hero grid
        /// and GridMonsterSelectComingOn a backup-monster grid. SetUpCharacterSelectGrid and
        /// CheckGridLerpsForComplete branch on it, so it must be set before either is called.
        /// </summary>
        internal StatesForCharacterSelectGrid gridstateController;
        /// <summary>
        /// Pending action for the row, carried out by CheckHeroNOTGRIDLerpsForComplete once every
        /// row icon has reached its target. Only GridHeroCharacterSelectComingOn,
        /// GridMonsterSelectOn and UnnasignedMonster_ComingOn trigger work there; any other value
        /// just ends the wait.
        /// </summary>
        internal StatesForCharacterSelectGrid HeroSelectstateControllerNOGRID;

        /// <summary>
        /// Current screen mode. BeginSwitchToHeroSelect and BeginSwitchToMonsterSelect branch on
        /// its old value, so their callers assign the new mode only after calling them.
        /// </summary>
        internal static CharacterSlectScreenMode characterSelectScreenMode;
        internal static CharacterSelect_CharacterLevelBar characterlevelbar;

        /// <summary>
        /// While true, CheckGridLerpsForComplete polls the grid every frame and rebuilds it once
        /// all grid icons have stopped moving.
        /// </summary>
        private bool LerpingCharacterSelectionGrid;
        /// <summary>
        /// While true, CheckHeroNOTGRIDLerpsForComplete polls the row every frame and carries out
        /// HeroSelectstateControllerNOGRID once all row icons have stopped moving.
        /// </summary>
        private bool LerpingCharacterSelectionNOTGRID;
        /// <summary>
        /// While true, the swap buttons are held back until the row, the grid and the buttons' own
        /// shrink animation have all finished; then
        /// CheckForButtonAndCharacterLerpsForBringingOnNewButtons shows them again and clears this
        /// flag.
        /// </summary>
        private bool LerpingAfterUnassignOrSwap;

        /// <summary>
        /// Index into the selected hero's PetMonsters. On the monster grid it equals the grid icon
        /// index, because SetUpMonsterGrid gives icon n the controller ID n. It is passed by ref
        /// into the customization controller, which may change it, and a value of -1 means no
        /// monster is chosen.
        /// </summary>
        internal static int SelectedPetMonsterControllerID;
        /// <summary>
        /// Item slot on the hero or monster that the item code fills or empties; -1 while nothing
        /// is chosen.
        /// </summary>
        internal static int SelectedItemForCustomization_PLAYERSLOT = -1;
        /// <summary>
        /// Gate for the item methods: equipping needs it to be anything but -1, while removing
        /// needs it to be above 0.
        /// </summary>
        internal static int SelectedItemForCustomizationID = -1;
        internal static bool DeselectHUDDice;
        internal static bool SelectedItemInPlayerSlotIsEmptyOrLocked;
        /// <summary>
        /// True when the latest monster choice came from the grid and false when it came from the
        /// row. It changes the index arithmetic in SelectMonster_ThenFocusToMonser and stops
        /// FocusToMonster from hot-selecting grid icons a second time.
        /// </summary>
        internal static bool MonsterSelectedFromGrid_NotNoGRID = false;

        internal static CustomizationController customizationController;

        /// <summary>
        /// Row icons. In normal use icon 0 is the hero (or its locked-info card) and icon i for i
        /// of 1 or more shows party slot i - 1 of PetMonstersAssignToParty_IndexFromPetMonsters. In
        /// the Risky Tower hero mode it instead holds one icon per unlocked hero.
        /// </summary>
        internal CharacterSelectIcon[] CharacterSelectIconsNOTGRID;

        internal static PixelDice.AutoHint.AutoHintManager autohintmanager;

        /// <summary>
        /// One-shot request: the next update with no fade active rebuilds autohintmanager and
        /// clears the flag.
        /// </summary>
        internal static bool ForceCeckNewZangief = false;
        /// <summary>
        /// Extra grid cells added after the real heroes on the hero grid; SetUpCharacterSelectGrid
        /// turns every cell from index TotalNumberOfHeroes upward into a coming-soon icon.
        /// </summary>
        internal static int NumberOfComingSoonHeroes = 2;

        /// <summary>
        /// Horizontal margin on each side of the grid. With ItemsPerRow icons the spacing is
        /// (ReferenceScreenRes.X - 2 * 140) / (ItemsPerRow + 1), so icon i sits at 140 + spacing *
        /// (i + 1).
        /// </summary>
        internal static float XBufferForBackUpMonsterSlots = 140f;

        /// <summary>
        /// Scales for the focused (large) and the smaller row icons. The layout code treats scale
        /// times 14 as an icon's width, so a large icon spans 182 units and a small one 70.
        /// </summary>
        internal static float Largescale = 13f;
        internal static float smallscale = 5f;
        private static float YHeightForActiveCharacter = 400f;

        /// <summary>
        /// Computed by SetUpNewHeroArray and used by SetUpPlayerIocnArray to decide which slots are
        /// full, empty or locked. ActiveSlotsLocked is zeroed on every call, but the other two are
        /// refreshed only for an unlocked hero, whose row is the only one that has slot icons.
        /// </summary>
        private static int NumberOfMonsterSlotsExcludingHero;
        private static int ActiveSlotsLocked;
        private static int ActiveSlotsFull;

        /// <summary>
        /// Null until the grid is first built, then reallocated at a new length each time it is
        /// built, so any index kept from an older grid may be out of range.
        /// </summary>
        public CharacterSelectIcon[] CharacterSelectGridIcons;

        /// <summary>
        /// When true, the row lists unlocked heroes instead of a hero and its party. A tap on row
        /// position i selects the i-th unlocked hero instead of running the normal row handling.
        /// </summary>
        internal static bool JustZoomedFromMap_ForRiskyTower_SelectGridIsHeroes = false;

        /// <summary>
        /// Builds the helper objects and resets both mode fields; the row array is left null and is
        /// filled later by SetUpScreenForMenu_MissionSelect.
        /// </summary>
        public CharacterSelect(Player localplayer, int SelectedlocalplayerID)
        {
            customizationController = new CustomizationController(localplayer, SelectedlocalplayerID);
            characterSelectScreenMode = CharacterSlectScreenMode.None;

            HeroSelectstateControllerNOGRID = StatesForCharacterSelectGrid.None;

            // Replaces the shared alpha object so this screen does not inherit the alpha state a
            // previous instance left on it.
            AlphaOverrideForIcons = new GameObject();
            AlphaOverrideForIcons.SetAlpha(false, 0f, 0f, 0f);

            customizationController.ResetFromTappingMapIcon();

            monsterSwapButtons = new CharacterSelect_MonsterSwapButtons();
            characterselectmessage = new LevelSelect_SelectPartyMessage();
            characterlevelbar = new CharacterSelect_CharacterLevelBar();

        }

        /// <summary>
        /// Prepares the level-select view. It builds the row only when none exists, so an existing
        /// row with its animation state survives a repeated setup. UpdateCharacterSelect indexes
        /// the row without a null test, so this must run before the first update.
        /// </summary>
        public void SetUpScreenForMenu_MissionSelect(Player localplayer, ref int SelectedPlayerID, SpriteFont GameFont)
        {
            stickerviewbutton = new StickerCollectionButton(localplayer);

            // In the Risky Tower zone the tower layout is set up and the sticker button is
            // activated; elsewhere the button is created but not activated here.
            if (WorldMap.ActiveAreainWorldMap == WorldMapZone.RiskyTower)
            {
                RiskyTowerCharacterSelect.SetUpScreen(localplayer);
                stickerviewbutton.ActivateButton(localplayer);
            }

            // A fresh level bar is switched off at once so no character bar shows until a hero or
            // monster is focused.
            characterlevelbar = new CharacterSelect_CharacterLevelBar();
            characterlevelbar.ForceInstantDeactivate();

            if (CharacterSelectIconsNOTGRID == null) { SetUpPlayerIocnArray(localplayer, ref SelectedPlayerID); }

            AlphaOverrideForIcons.SetAlpha(true, 0.5f, 0f, 1f);

            characterSelectScreenMode = CharacterSlectScreenMode.LevelSelect;
            Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.LevelSelect);

            characterselectmessage.LerpOnNewMessage();

            autohintmanager = new PixelDice.AutoHint.AutoHintManager();
            autohintmanager.SetUpAutoHintManager(localplayer, GameFont, WorldMap.ViewingOverWorldTown);
        }
        /// <summary>
        /// Same construction as at the end of screen setup, exposed as a static so other screens
        /// can rebuild the hint manager without the instance.
        /// </summary>
        internal static void SetNewAutoHintManager(Player localplayer, SpriteFont GameFont)
        {
            autohintmanager = new PixelDice.AutoHint.AutoHintManager();
            autohintmanager.SetUpAutoHintManager(localplayer, GameFont, WorldMap.ViewingOverWorldTown);
        }

        /// <summary>
        /// Per-frame update. It returns true only when a row icon tap was accepted while in
        /// LevelSelect mode. The Risky Tower layer and the party message always update; all tap
        /// handling, animation checks and the swap buttons run only while no screen fade is active.
        /// </summary>
        public bool UpdateCharacterSelect(ref int SelectedHeroID, Vector2[] MultiTouchTapArray, float DeltaTime, Player localplayer, Game1 Game1Instance,
            Random Rnd, SpriteFont GameFont, Vector2[] MultitouchTouchLocations, ScreenFade screenfade)
        {
            bool MonsterSelectedINANYWAY = false;

            RiskyTowerCharacterSelect.UpdateRsikyTowerCharacterSeect(DeltaTime, this, localplayer, ref SelectedHeroID, MultiTouchTapArray);

            characterselectmessage.Update_SelectPartyMessage(DeltaTime);

            if (!screenfade.FadeActive)
            {
                if (ForceCeckNewZangief)
                {
                    ForceCeckNewZangief = false;
                    autohintmanager = new PixelDice.AutoHint.AutoHintManager();
                    autohintmanager.SetUpAutoHintManager(localplayer, GameFont, WorldMap.ViewingOverWorldTown);
                }

                // The hint manager updates only outside tutorials and while its feature is
                // enabled; DrawCharacterSelect uses the same test, so a hidden manager also takes
                // no taps.
                if (autohintmanager != null && Game1.tutorialmode == ActiveTutorialMode.None)
                {
                    if (!Game1.Feature_ZangiefAutoHintButtonInLevelSelectDisabled)
                    {
                        autohintmanager.UpdateAutoHintManager(DeltaTime, MultiTouchTapArray);
                    }
                }

                if (stickerviewbutton != null)
                {
                    // A tap on the sticker button chooses the sticker viewer as the next game
                    // state and starts the screen fade that carries the change.
                    if (stickerviewbutton.UpdateStickerCollectionButton(DeltaTime, MultiTouchTapArray))
                    {
                        Game1.nextgamestate = GameState.StickerViewerSetUp;
                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);
                        Game1.screenfade.BeginFade(true);
                    }
                }

                // Once an icon reports a handled tap, the loop skips UpdateIcon for every later
                // icon in the row this frame, so only one row icon can react and the skipped icons
                // do not animate for that frame.
                bool TapHasBeenProcessed = false;
                for (int i = 0; i < CharacterSelectIconsNOTGRID.Length; i++)
                {
                    if (!TapHasBeenProcessed)
                    {
                        // Read before UpdateIcon because UpdateIcon may change HotSelected; the
                        // comparison further down uses it to ignore a second tap on the monster
                        // slot that is already highlighted.
                        bool WasAlreadyHotSelected = CharacterSelectIconsNOTGRID[i].HotSelected;

                        bool DecreasedHeroThatWasAlreadyFusedThisSession; bool FusedButtonClicked;

                        TapHasBeenProcessed = CharacterSelectIconsNOTGRID[i].UpdateIcon(characterSelectScreenMode, ref SelectedHeroID,
                        DeltaTime, MultiTouchTapArray, out DecreasedHeroThatWasAlreadyFusedThisSession, out FusedButtonClicked, Vector2.Zero);

                        // Risky Tower hero mode, outside the map view: row position i is turned
                        // into a hero index by counting only unlocked heroes. With hero 0 locked
                        // and heroes 1 and 2 unlocked, a tap on i = 1 skips hero 0, counts hero 1
                        // as position 0 and selects hero 2.
                        if (TapHasBeenProcessed && JustZoomedFromMap_ForRiskyTower_SelectGridIsHeroes)
                        {
                            if (!WorldMap.ViewingMapNotQuests)
                            {
                                if (RiskyTowerCharacterSelect.HeroTapped_LerpOffReadyForStandardHeroSelect())
                                {
                                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                                    int PlayerArray = 0;
                                    for (int o = 0; o < Game1.TotalNumberOfHeroes; o++)
                                    {
                                        if (localplayer.heroes[o].IsUnlocked)
                                        {
                                            if (PlayerArray == i)
                                            {
                                                SelectedHeroID = o;
                                            }
                                            PlayerArray++;
                                        }
                                    }
                                }
                                // The tap is then dropped whether or not the tower accepted it, so
                                // the normal hero and monster handling below never runs for this
                                // row.
                                TapHasBeenProcessed = false;
                            }
                        }

                        // With icon clicks disabled the tap is discarded, but the fuse and stamina
                        // checks below still act on UpdateIcon's out values.
                        if (Game1.Feature_CharacterSelectIconsDisabled_OnlyDrawHeroNoClickAllowed & TapHasBeenProcessed) { TapHasBeenProcessed = false; }

                        // The fuse button opens the fusion overlay whatever the tap result, unless
                        // fusing is disabled.
                        if (FusedButtonClicked && !Game1.Feature_Enhance_FuseDisabled)
                        {
                            Game1.overlaymode = OverlayMode.FusionSetUp;
                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                        }
                        // Lowering a hero that was already fused this session opens the
                        // stamina-reset overlay only when no stamina lives remain.
                        if (DecreasedHeroThatWasAlreadyFusedThisSession)
                        {
                            if (Player.StaminaLifeCount_SinglePlayer <= 0) // Nb, we are considering single player only
                            {
                                Game1.overlaymode = OverlayMode.ResetStaminaSetUp;
                                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
                            }
                        }

                        if (TapHasBeenProcessed)
                        {
                            // A row tap always marks the selection as coming from the row, which
                            // SelectMonster_ThenFocusToMonser and swap-button setup depend on.
                            MonsterSelectedFromGrid_NotNoGRID = false;
                            bool PlayClick = false;

                            // Only in LevelSelect does a row tap count as a selection for the
                            // return value; PlayClick stops the branches below from playing the
                            // select sound a second time.
                            if (characterSelectScreenMode == CharacterSlectScreenMode.LevelSelect)
                            {
                                MonsterSelectedINANYWAY = true;

                                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Select);
                                PlayClick = true;
                            }

                            // Icon 0 is the hero and focuses the hero view; the other icons are
                            // monster slots.
                            if (i == 0)
                            {
                                FocusToHero(localplayer, ref SelectedHeroID, Game1Instance, false);
                                if (!PlayClick)
                                {
                                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Select);
                                }
                            }
                            else
                            {

                                // Skipped only when the slot was hot before the tap and is still
                                // hot after it, so tapping the slot already selected does nothing.
                                if (!WasAlreadyHotSelected || !CharacterSelectIconsNOTGRID[i].HotSelected)
                                {
                                    Game1.HeroSelectedForCustomizationRatherThanMonster = false;
                                    // i - 1 turns the row index into a party slot index, because
                                    // icon 0 is the hero.
                                    SelectMonster_ThenFocusToMonser(i - 1, localplayer, SelectedHeroID, Game1Instance, false, true, this);


                                    if (i > 0)
                                    {
                                        CharacterSelectIconsNOTGRID[i].HotSelected = true;
                                    }

                                    // The final argument is true here because
                                    // MonsterSelectedFromGrid_NotNoGRID was cleared above for this
                                    // tap.
                                    monsterSwapButtons.CycleNewButtons(i - 1, CharacterSelectIconsNOTGRID, CharacterSelectGridIcons, localplayer.heroes[SelectedHeroID], !MonsterSelectedFromGrid_NotNoGRID);
                                    if (!PlayClick)
                                    {
                                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Select);
                                    }
                                }
                            }
                        }
                    }
                }

                if (CharacterSelectGridIcons != null)
                {
                    // The grid has its own one-tap-per-frame guard, so a grid tap can still be
                    // handled in a frame where a row icon already took one.
                    TapHasBeenProcessed = false;
                    for (int i = 0; i < CharacterSelectGridIcons.Length; i++)
                    {
                        if (!TapHasBeenProcessed)
                        {
                            bool resetStamina; bool touchedEnhance;

                            TapHasBeenProcessed = CharacterSelectGridIcons[i].UpdateIcon(characterSelectScreenMode, ref SelectedHeroID, DeltaTime, MultiTouchTapArray, out resetStamina, out touchedEnhance, Vector2.Zero);
                            if (TapHasBeenProcessed)
                            {
                                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Select);
                                MonsterSelectedFromGrid_NotNoGRID = true;

                                // On the monster grid a tap on an icon that is not yet hot moves
                                // the selection; a tap on the hot icon only plays the sound.
                                if (characterSelectScreenMode == CharacterSlectScreenMode.MonsterSelect)
                                {
                                    if (!CharacterSelectGridIcons[i].HotSelected)
                                    {
                                        NewGridIconSelectOnMonsterGrid(i, localplayer, SelectedHeroID, Game1Instance);
                                    }
                                }
                                else
                                {
                                    // On the hero grid the grid index is used directly as the hero
                                    // index. Only the tapped icon is left hot, and the row slides
                                    // off with a pending hero rebuild, so
                                    // CheckHeroNOTGRIDLerpsForComplete rebuilds it for the new
                                    // hero once it has left.
                                    if (!CharacterSelectGridIcons[i].HotSelected)
                                    {
                                        monsterSwapButtons.CycleOffButtons();

                                        for (int h = 0; h < CharacterSelectGridIcons.Length; h++)
                                        {
                                            CharacterSelectGridIcons[h].HotSelected = false;
                                        }
                                        SelectedHeroID = i;
                                        CharacterSelectGridIcons[i].HotSelected = true;

                                        LerpingCharacterSelectionNOTGRID = true;
                                        HeroSelectstateControllerNOGRID = StatesForCharacterSelectGrid.GridHeroCharacterSelectComingOn;

                                        LerpHeroCharactersOffSCreenNOTGRID(Game1Instance, SelectedHeroID, localplayer, true);

                                        // Locked heroes get no level bar, so the bar from the
                                        // previous selection stays until another one replaces it.
                                        if(localplayer.heroes[SelectedHeroID].IsUnlocked)
                                        {
                                            characterlevelbar.CycleNewBar(localplayer.heroes[SelectedHeroID], -1, localplayer.heroes[SelectedHeroID], false);
                                        }
                                    }
                                }
                            }

                        }
                    }

                    // Grid taps stay blocked until every icon in both arrays is exactly at its
                    // target; this check runs only while a grid exists.
                    if (CharacterSelect_MonsterSwapButtons.UnnasigningMonster_VisuallyLerping_BlockGridTaps)  // Need to figure out when the animation ends
                    {
                        bool DissolveAnimationHasComplete = true;
                        for(int i = 0; i < CharacterSelectGridIcons.Length; i++)
                        {
                            if (CharacterSelectGridIcons[i].TargetLocationAndScale != CharacterSelectGridIcons[i].LocationAndScale)
                            {
                                DissolveAnimationHasComplete = false;
                            }
                        }

                        for (int i = 0; i < CharacterSelectIconsNOTGRID.Length; i++)
                        {
                            if (CharacterSelectIconsNOTGRID[i].TargetLocationAndScale != CharacterSelectIconsNOTGRID[i].LocationAndScale)
                            {
                                DissolveAnimationHasComplete = false;
                            }
                        }

                        if (DissolveAnimationHasComplete)
                        {
                            CharacterSelect_MonsterSwapButtons.UnnasigningMonster_VisuallyLerping_BlockGridTaps = false;
                        }
                    }

                }

                // Order matters: the row check may rebuild the row and change the mode before the
                // grid check reads that mode, and the swap buttons come back only after both.
                CheckHeroNOTGRIDLerpsForComplete(localplayer, ref SelectedHeroID, Game1Instance);
                CheckGridLerpsForComplete(localplayer, ref SelectedHeroID);
                CheckForButtonAndCharacterLerpsForBringingOnNewButtons(localplayer, SelectedHeroID);

                UpdateCustomizationController(DeltaTime, localplayer, MultiTouchTapArray, SelectedHeroID, ref SelectedPetMonsterControllerID, Game1Instance, GameFont, MultitouchTouchLocations);

                if (monsterSwapButtons != null)
                {
                    bool UnassignMonster; bool BuySlotTapped;
                    // A result of -1 means no swap button was pressed; any other value is a
                    // party-slot choice passed to InitiateMonsterSwap.
                    int MonsterSwapButtonPressed = monsterSwapButtons.UpdateMonsterSwapButtons(DeltaTime, localplayer, MultiTouchTapArray, SelectedHeroID, out UnassignMonster, out BuySlotTapped);

                    if (BuySlotTapped)
                    {
                        Game1.overlaymode = OverlayMode.BuyPremiumMonsterSlotSetUp;
                    }

                    if (MonsterSwapButtonPressed != -1)
                    {
                        // When unassigning, InitiateMonsterSwap stores the emptied row icon index
                        // in UnnasignableMonster_NOGRID_ID; it is saved here because
                        // CycleNewButtons runs before the index is needed again.
                        InitiateMonsterSwap(MonsterSwapButtonPressed, localplayer.heroes[SelectedHeroID], localplayer , ref SelectedHeroID, Game1Instance , UnassignMonster);

                        int ExcludeGridPosition = CharacterSelect_MonsterSwapButtons.UnnasignableMonster_NOGRID_ID;

                        // Set before cycling the buttons so the swap buttons do not lerp back on
                        // while the swapped icons are still moving.
                        CharacterSelect_MonsterSwapButtons.BlockLerpBackOn = true;
                        // The icon is forced to an empty slot before CycleNewButtons so the new
                        // buttons see the slot as empty.
                        if (UnassignMonster)
                        {
                            // ExcludeGridPosition is already an icon index (icon 0 is the hero),
                            // so it names the unassigned icon itself, which is kept empty here.
                            CharacterSelectIconsNOTGRID[ExcludeGridPosition].IconType = CharacterSelectIconType.MonsterSlotActiveEmpty;
                        }
                        monsterSwapButtons.CycleNewButtons(SelectedPetMonsterControllerID, CharacterSelectIconsNOTGRID, CharacterSelectGridIcons, localplayer.heroes[SelectedHeroID], false); 

                        if (UnassignMonster)
                        {
                            // Need to hold off on a couple of things for the unnassignation animation to play out properly
                            CharacterSelect_MonsterSwapButtons.UnnasignableMonster_NOGRID_ID = ExcludeGridPosition;
                            CharacterSelect_MonsterSwapButtons.UnnasigningMonster_VisuallyLerping_BlockGridTaps = true;
                        }
                }
                }

            }

            return MonsterSelectedINANYWAY;
        }

        /// <summary>
        /// Monster-grid selection. It clears all highlights, hot-selects the tapped grid icon and
        /// any row icon showing the same pet monster, makes that pet monster the only one marked
        /// SelectedForSwap, then refreshes the level bar, customization HUD and swap buttons. An
        /// index past the grid's end falls back to icon 0.
        /// </summary>
        public void NewGridIconSelectOnMonsterGrid(int MonsterGridID_JustSelected, Player localplayer, int SelectedHeroID, Game1 Game1Instance)
        {
            int MonsterGridButtonID = MonsterGridID_JustSelected;

            monsterSwapButtons.CycleOffButtons();
            DeactiveHotSelect();

            if (MonsterGridButtonID >= CharacterSelectGridIcons.Length) { MonsterGridButtonID = 0; }
            CharacterSelectGridIcons[MonsterGridButtonID].HotSelected = true;

            SelectedPetMonsterControllerID = MonsterGridButtonID;

            for (int i = 0; i < CharacterSelectIconsNOTGRID.Length; i++)
            {
                if (CharacterSelectIconsNOTGRID[i].PetMonsterControllerID == MonsterGridButtonID)
                {
                    CharacterSelectIconsNOTGRID[i].HotSelected = true;
                    characterlevelbar.CycleNewBar(localplayer.heroes[SelectedHeroID].PetMonsters[i].petmonster, localplayer.heroes[SelectedHeroID].PetMonsters[i].MonsterID, localplayer.heroes[SelectedHeroID], true);
                }
            }

            // SelectedForSwap is kept exclusive: every pet monster is cleared first, so afterwards
            // exactly one entry is marked.
            for (int i = 0; i < localplayer.heroes[SelectedHeroID].PetMonsters.Length; i++)
            {
                localplayer.heroes[SelectedHeroID].PetMonsters[i].SelectedForSwap = false;
            }
            localplayer.heroes[SelectedHeroID].PetMonsters[MonsterGridButtonID].SelectedForSwap = true;

            // The level bar cycled last is the one that stays, so it always shows the pet monster
            // at the grid index, whichever row icon matched above.
            characterlevelbar.CycleNewBar(localplayer.heroes[SelectedHeroID].PetMonsters[MonsterGridButtonID].petmonster, localplayer.heroes[SelectedHeroID].PetMonsters[MonsterGridButtonID].MonsterID, localplayer.heroes[SelectedHeroID], true);

            SelectedPetMonsterControllerID = MonsterGridButtonID;
            // The false second argument matches the HeroWasTapped parameter that
            // LerpHeroCharactersOffSCreenNOTGRID passes in the same position, so the HUD is set up
            // for the monster.
            customizationController.BringOnNewCustomizationHUD(Game1Instance, false, localplayer, SelectedHeroID, Game1.Rnd, false);

            monsterSwapButtons.CycleNewButtons(MonsterGridButtonID, CharacterSelectIconsNOTGRID, CharacterSelectGridIcons, localplayer.heroes[SelectedHeroID], false);
        }

        /// <summary>
        /// Focuses the hero. BeginSwitchToHeroSelect is called while the mode still holds its old
        /// value and decides which transition to run; only then is the mode set to HeroSelect.
        /// </summary>
        public void FocusToHero(Player localplayer, ref int SelectedHeroID, Game1 Game1Instance, bool OverrideBringOnNewDice)
        {
            localplayer.heroes[SelectedHeroID].SetStandingDrawRectangle();
            Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.SelectAHero);

            characterlevelbar.CycleNewBar(localplayer.heroes[SelectedHeroID], 0, localplayer.heroes[SelectedHeroID], false);

            characterselectmessage.LerpOffMessage();
            BeginSwitchToHeroSelect(localplayer, ref SelectedHeroID, Game1Instance, OverrideBringOnNewDice);
            characterSelectScreenMode = CharacterSlectScreenMode.HeroSelect;

            monsterSwapButtons.CycleOffButtons();

            CharacterSelect_Customization_OKButton.BringOnScreenIfNotALreay(localplayer);

        }

        /// <summary>
        /// The first argument is a party slot index; adding 1 gives the matching row icon index.
        /// For a row tap AdditionalOffset is -1, which brings it back to the slot: tapping row icon
        /// 2 passes 1, NOTgridbuttonsIndex becomes 2, and slot 1 of
        /// PetMonstersAssignToParty_IndexFromPetMonsters becomes the selected pet monster. A grid
        /// tap keeps the existing selection.
        /// </summary>
        public void SelectMonster_ThenFocusToMonser(int PetMonstersAssignToParty_IndexFromPetMonsters_ID, Player localplayer, int SelectedHeroID, Game1 Game1Instance, bool OverrideBringOnNewDice, bool MonsterSwapWasPressed, CharacterSelect characterselect)
        {
            Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.SelectAMonster);

            characterselectmessage.LerpOffMessage();

            int NOTgridbuttonsIndex = PetMonstersAssignToParty_IndexFromPetMonsters_ID;
            NOTgridbuttonsIndex++;

            int AdditionalOffset = -1;
            if (MonsterSelectedFromGrid_NotNoGRID) { AdditionalOffset = 0; }

            // The lookup is skipped for grid selections and when the slot index is -1, so
            // SelectedPetMonsterControllerID keeps its earlier value in those cases; an empty
            // party slot stores -1 here.
            if (NOTgridbuttonsIndex + AdditionalOffset > -1 && !MonsterSelectedFromGrid_NotNoGRID)
            {
                SelectedPetMonsterControllerID = localplayer.heroes[SelectedHeroID].PetMonstersAssignToParty_IndexFromPetMonsters[NOTgridbuttonsIndex + AdditionalOffset];
            }

            for (int i = 0; i < localplayer.heroes[SelectedHeroID].PetMonsters.Length; i++)
            {
                localplayer.heroes[SelectedHeroID].PetMonsters[i].SelectedForSwap = false;
            }

                if (SelectedPetMonsterControllerID > -1)
                {
                    // While the hero itself is being customized, no pet monster is marked for
                    // swapping.
                    if (!Game1.HeroSelectedForCustomizationRatherThanMonster) { localplayer.heroes[SelectedHeroID].PetMonsters[SelectedPetMonsterControllerID].SelectedForSwap = true; }
                }

            

            // With no monster chosen (-1), the bar falls back to the hero with ID -1.
            if (SelectedPetMonsterControllerID > -1)
            {
                characterlevelbar.CycleNewBar(localplayer.heroes[SelectedHeroID].PetMonsters[SelectedPetMonsterControllerID].petmonster, localplayer.heroes[SelectedHeroID].PetMonsters[SelectedPetMonsterControllerID].MonsterID, localplayer.heroes[SelectedHeroID], false);
            }
            else
            {
                characterlevelbar.CycleNewBar(localplayer.heroes[SelectedHeroID], -1, localplayer.heroes[SelectedHeroID], true);
            }

            // For a filled slot, only that row icon and its matching grid icon stay hot. If the
            // grid is too short to hold the slot's PetMonsterControllerID, the monster grid is
            // rebuilt at its current length before the icon is indexed.
            if (CharacterSelectIconsNOTGRID.Length > NOTgridbuttonsIndex)
            {
                if (CharacterSelectIconsNOTGRID[NOTgridbuttonsIndex].IconType == CharacterSelectIconType.MonsterSlotActiveFull)
                {
                    DeactiveHotSelect();
                    CharacterSelectIconsNOTGRID[NOTgridbuttonsIndex].HotSelected = true;

                    if (CharacterSelectGridIcons != null)
                    {
                        if (CharacterSelectIconsNOTGRID[NOTgridbuttonsIndex].PetMonsterControllerID < CharacterSelectGridIcons.Length)
                        {
                            CharacterSelectGridIcons[CharacterSelectIconsNOTGRID[NOTgridbuttonsIndex].PetMonsterControllerID].HotSelected = true;
                        }
                        else
                        {
                            characterselect.CreateGridAtLengthForMonsters(localplayer, SelectedHeroID);
                            characterselect.SetUpMonsterGrid(localplayer, SelectedHeroID);
                            CharacterSelectGridIcons[CharacterSelectIconsNOTGRID[NOTgridbuttonsIndex].PetMonsterControllerID].HotSelected = true;

                        }

                    }
                }
            }


            // In MonsterSelect mode a repeat tap on the current choice does not refocus. With no
            // monster chosen, a hot slot is ignored, while an empty or locked slot becomes the
            // only highlight and gets swap buttons built from its row index. A filled slot whose
            // grid icon is already hot refocuses only when MonsterSwapWasPressed; otherwise the
            // grid highlight moves to that icon.
            bool DoFocusToMonster = true;
            if (characterSelectScreenMode == CharacterSlectScreenMode.MonsterSelect)
            {
                if (SelectedPetMonsterControllerID == -1)
                {
                    if (CharacterSelectIconsNOTGRID[NOTgridbuttonsIndex].HotSelected)
                    {
                        DoFocusToMonster = false;
                    }
                    else if (CharacterSelectIconsNOTGRID[NOTgridbuttonsIndex].IconType == CharacterSelectIconType.MonsterSlotActiveLocked ||
                        CharacterSelectIconsNOTGRID[NOTgridbuttonsIndex].IconType == CharacterSelectIconType.MonsterSlotActiveEmpty)
                    {
                        DeactiveHotSelect();
                        monsterSwapButtons.CycleNewButtons(NOTgridbuttonsIndex, CharacterSelectIconsNOTGRID, CharacterSelectGridIcons, localplayer.heroes[SelectedHeroID], true);
                        CharacterSelectIconsNOTGRID[NOTgridbuttonsIndex].HotSelected = true;
                    }
                }
                else if (CharacterSelectIconsNOTGRID[NOTgridbuttonsIndex].IconType == CharacterSelectIconType.MonsterSlotActiveFull)
                {
                    if (CharacterSelectGridIcons[CharacterSelectIconsNOTGRID[NOTgridbuttonsIndex].PetMonsterControllerID].HotSelected)
                    {
                        if (!MonsterSwapWasPressed)
                        {
                            DoFocusToMonster = false;
                        }
                    }
                    else
                    {
                        if (CharacterSelectGridIcons != null)
                        {
                            for (int i = 0; i < CharacterSelectGridIcons.Length; i++)
                            {
                                if (CharacterSelectGridIcons[i].HotSelected)
                                {
                                    CharacterSelectGridIcons[i].HotSelected = false;
                                }
                            }
                        }
                        CharacterSelectGridIcons[CharacterSelectIconsNOTGRID[NOTgridbuttonsIndex].PetMonsterControllerID].HotSelected = true;
                        monsterSwapButtons.CycleNewButtons(CharacterSelectIconsNOTGRID[NOTgridbuttonsIndex].PetMonsterControllerID, CharacterSelectIconsNOTGRID, CharacterSelectGridIcons, localplayer.heroes[SelectedHeroID], false);
                    }

                }

            }

            if (DoFocusToMonster)
            {
                FocusToMonster(localplayer, ref SelectedHeroID, Game1Instance, NOTgridbuttonsIndex, OverrideBringOnNewDice);

                CharacterSelect_Customization_OKButton.BringOnScreenIfNotALreay(localplayer);
            }
        }

        /// <summary>
        /// BeginSwitchToMonsterSelect reads the old mode, so it must run before the mode is set.
        /// For row selections the grid icons sharing the row icon's PetMonsterControllerID are
        /// hot-selected afterwards; grid selections already did this.
        /// </summary>
        public void FocusToMonster(Player localplayer, ref int SelectedHeroID, Game1 Game1Instance, int NOTgridbuttonsIndexForActiveMonster, bool OverrideBringOnNewDice)
        {
            BeginSwitchToMonsterSelect(localplayer, ref SelectedHeroID, Game1Instance, OverrideBringOnNewDice);
            characterSelectScreenMode = CharacterSlectScreenMode.MonsterSelect;
            Character_MonsterSelectSceen.monstersellsystem.SetScreenForNormalMonsteSelect(localplayer, SelectedHeroID);

            if (!MonsterSelectedFromGrid_NotNoGRID) { ActivateMonsterSelectGrid_ByNOTgridbuttonsIndex(NOTgridbuttonsIndexForActiveMonster, localplayer, SelectedHeroID, Game1Instance); }
        }

        /// <summary>
        /// Forwards the frame to the customization controller. On an exit, or on the forced
        /// OK-button request, it reacts to the mode change the controller recorded. Leaving
        /// CharacterSelect slides the grid and row away, leaving DiceSelect removes the HUD, and
        /// leaving SelectItems closes the items screen. When PreviousCustomizationMode equals
        /// customizationMode nothing happens besides clearing the request.
        /// </summary>
        public void UpdateCustomizationController(float DeltaTime, Player localplayer, Vector2[] MultiTouchTapArray, int SelectedLocalPlayerID,
            ref int SelectedPetMonsterControllerID, Game1 Game1Instance, SpriteFont GameFont, Vector2[] MultitouchTouchLocations)
        {
            if (customizationController != null)
            {
                bool ExitCustomizationController = customizationController.UpdateCustomizationController(DeltaTime, localplayer, MultiTouchTapArray, SelectedLocalPlayerID, ref SelectedPetMonsterControllerID, GameFont, Game1Instance, MultitouchTouchLocations);
                if (ExitCustomizationController || BeginTransition_ForcedFromOKButton)
                {
                    if (BeginTransition_ForcedFromOKButton) { BeginTransition_ForcedFromOKButton = false; }   // Doesn't matter if it's true or false - we need to reset this exception here

                    if (customizationController.PreviousCustomizationMode != customizationController.customizationMode)
                    {
                        if (customizationController.PreviousCustomizationMode == CustomizationMode.CharacterSelect) // Very first transition
                        {
                            LerpCharacterSelectGridOffScreen(Game1Instance, SelectedLocalPlayerID, localplayer);
                        }
                        else if (customizationController.PreviousCustomizationMode == CustomizationMode.DiceSelect)
                        {
                            customizationController.LerpOffRemoveCustomizationHUD(localplayer);
                        }
                        else if (customizationController.PreviousCustomizationMode == CustomizationMode.SelectItems)
                        {
                            customizationController.itemsScreenController.Exit();
                            // Unless the next mode is CaptureDiceView, the level bar goes back to
                            // the hero or to the selected pet monster, following
                            // HeroSelectedForCustomizationRatherThanMonster.
                            if (customizationController.customizationMode != CustomizationMode.CaptureDiceView)
                            {
                                if (Game1.HeroSelectedForCustomizationRatherThanMonster)
                                {
                                    characterlevelbar.CycleNewBar(localplayer.heroes[SelectedLocalPlayerID], -1, localplayer.heroes[SelectedLocalPlayerID], true);
                                }
                                else characterlevelbar.CycleNewBar(localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster, localplayer.heroes[SelectedLocalPlayerID].PetMonsters[SelectedPetMonsterControllerID].MonsterID, localplayer.heroes[SelectedLocalPlayerID], false);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends the grid and row off screen. The grid is sent with bring-back disabled, so
        /// CheckGridLerpsForComplete never rebuilds it, and GridMovingOffScrren matches no branch
        /// in CheckHeroNOTGRIDLerpsForComplete, so when the row finishes the flag is simply
        /// cleared.
        /// </summary>
        public void LerpCharacterSelectGridOffScreen(Game1 Game1Instance, int SelectedLocalPlayerID, Player localplayer)
        {
            if (monsterSwapButtons != null) { monsterSwapButtons.CycleOffButtons(); }
            LerpGridOffscreen(false, false);

            LerpHeroCharactersOffSCreenNOTGRID(Game1Instance, SelectedLocalPlayerID, localplayer, Game1.HeroSelectedForCustomizationRatherThanMonster);

            HeroSelectstateControllerNOGRID = StatesForCharacterSelectGrid.GridMovingOffScrren;
        }
        /// <summary>
        /// Applies a swap-button press to the hero's party. It takes the grid icon that is hot (the
        /// last one found if several are), converts the button number into a party slot, and then
        /// either puts that monster in the slot or empties the slot. Both paths hide the swap
        /// buttons and set LerpingAfterUnassignOrSwap so the buttons come back once every animation
        /// has settled.
        /// </summary>
        public void InitiateMonsterSwap(int SwapButtonPressed, Hero hero, Player localplayer, ref int selectedplayerID, Game1 Game1Instance, bool UnassignMonster)
        {
            int petmonstercontrollerID = -1;
            for (int i = 0; i < CharacterSelectGridIcons.Length; i++)
            {
                if(CharacterSelectGridIcons[i].HotSelected) { petmonstercontrollerID = i; }
            }
     
            // Gridposition counts row positions from icon 1, stopping once SwapButtonPressed empty
            // or full slots have been passed; locked slots before that point also add 1. With
            // icons 1..3 being full, empty and locked, button 0 gives slot 0 (row icon 1) and
            // button 1 gives slot 1 (row icon 2).
            int Gridposition = 0;

            int count = 0;
            for(int k = 1; k < CharacterSelectIconsNOTGRID.Length; k++)
            {
                if (CharacterSelectIconsNOTGRID[k].IconType == CharacterSelectIconType.MonsterSlotActiveEmpty ||
                    CharacterSelectIconsNOTGRID[k].IconType == CharacterSelectIconType.MonsterSlotActiveFull)
                {
                    if(count < SwapButtonPressed)
                    {
                        Gridposition++;
                        count++;
                    }
                }
                else
                {
                    if (count < SwapButtonPressed)
                    {
                        Gridposition++;
                    }
                }
            }


            if (!UnassignMonster)
            {
                // The party slot takes the hot grid icon's index; from here on
                // petmonstercontrollerID is replaced by SelectedPetMonsterControllerID, and that
                // value picks the grid icon whose look is copied below.
                hero.PetMonstersAssignToParty_IndexFromPetMonsters[Gridposition] = petmonstercontrollerID;
                petmonstercontrollerID = SelectedPetMonsterControllerID;
                hero.PetMonsters[SelectedPetMonsterControllerID].SelectedForSwap = true;

                // The row icon copies the grid icon's drawing data and current position, with
                // LerpTimer reset, so it animates from the grid cell into its slot.
                CharacterSelectIconsNOTGRID[Gridposition + 1].MonsterPortraitMode = true;
                CharacterSelectIconsNOTGRID[Gridposition + 1].IconType = CharacterSelectIconType.MonsterSlotActiveFull;
                CharacterSelectIconsNOTGRID[Gridposition + 1].DrawRect = CharacterSelectGridIcons[petmonstercontrollerID].DrawRect;
                CharacterSelectIconsNOTGRID[Gridposition + 1].LocationAndScale = CharacterSelectGridIcons[petmonstercontrollerID].LocationAndScale;

                CharacterSelectIconsNOTGRID[Gridposition + 1].SetProertiesFromLocationAndScaleVector3(false, true);
                CharacterSelectIconsNOTGRID[Gridposition + 1].LerpTimer = 0f;
                CharacterSelectIconsNOTGRID[Gridposition + 1].HotSelected = true;

                CharacterSelectIconsNOTGRID[Gridposition + 1].PetMonsterControllerID = CharacterSelectGridIcons[petmonstercontrollerID].PetMonsterControllerID;

                // The target scale becomes the portrait scale, and the current scale is then
                // halved; at a portrait scale of 10, for example, the icon starts at 5 and grows
                // to 10.
                CharacterSelectIconsNOTGRID[Gridposition + 1].TargetLocationAndScale.Z = CharacterSelectIconsNOTGRID[Gridposition + 1].GetMonsterPortraitScale();
                CharacterSelectIconsNOTGRID[Gridposition + 1].scale = CharacterSelectIconsNOTGRID[Gridposition + 1].TargetLocationAndScale.Z;
                CharacterSelectIconsNOTGRID[Gridposition + 1].LocationAndScale.Z = CharacterSelectIconsNOTGRID[Gridposition + 1].scale;

                CharacterSelectIconsNOTGRID[Gridposition + 1].IsHero = CharacterSelectGridIcons[petmonstercontrollerID].IsHero;
                CharacterSelectIconsNOTGRID[Gridposition + 1].SecondaryColour = CharacterSelectGridIcons[petmonstercontrollerID].SecondaryColour;
                CharacterSelectIconsNOTGRID[Gridposition + 1].OverlayRectangle = CharacterSelectGridIcons[petmonstercontrollerID].OverlayRectangle;
                CharacterSelectIconsNOTGRID[Gridposition + 1].HiResOverlayRectangle = CharacterSelectGridIcons[petmonstercontrollerID].HiResOverlayRectangle;
                CharacterSelectIconsNOTGRID[Gridposition + 1].DrawWithOverLay = CharacterSelectGridIcons[petmonstercontrollerID].DrawWithOverLay;

                
                CharacterSelectIconsNOTGRID[Gridposition + 1].LocationAndScale.Z *= 0.5f;
                CharacterSelectIconsNOTGRID[Gridposition + 1].scale *= 0.5f;
                CharacterSelectIconsNOTGRID[Gridposition + 1].SetDrawOriginToCentre();
            }
            else
            {
                // Unassigning empties the party slot and the row icon and records which icon was
                // emptied. UnnasignedMonster_ComingOn makes the row check reposition the row and
                // reset that icon to an empty slot once the animation ends.
                hero.PetMonstersAssignToParty_IndexFromPetMonsters[Gridposition] = -1;
                CharacterSelectIconsNOTGRID[Gridposition + 1].LerpOnToSCreen(false, false);

                CharacterSelectIconsNOTGRID[Gridposition + 1].IconType = CharacterSelectIconType.MonsterSlotActiveEmpty;
                LerpingCharacterSelectionNOTGRID = true;
                CharacterSelectIconsNOTGRID[Gridposition + 1].PetMonsterControllerID = -1;
                CharacterSelect_MonsterSwapButtons.UnnasignableMonster_NOGRID_ID = Gridposition + 1;
                HeroSelectstateControllerNOGRID = StatesForCharacterSelectGrid.UnnasignedMonster_ComingOn;
            }

            monsterSwapButtons.CycleOffButtons();

            LerpingAfterUnassignOrSwap = true;
        }
        /// <summary>
        /// Removes every highlight from both arrays; either array may be null, and a null array is
        /// skipped.
        /// </summary>
        public void DeactiveHotSelect()
        {
            if (CharacterSelectGridIcons != null)
            {
                for (int i = 0; i < CharacterSelectGridIcons.Length; i++)
                {
                    if (CharacterSelectGridIcons[i].HotSelected)
                    {
                       CharacterSelectGridIcons[i].HotSelected = false;
                    }
                }
            }

            if (CharacterSelectIconsNOTGRID != null)
            {
                for (int i = 0; i < CharacterSelectIconsNOTGRID.Length; i++)
                {
                    CharacterSelectIconsNOTGRID[i].HotSelected = false;
                }
            }
        }


        /// <summary>
        /// Starts the change to monster view, and its path depends on the previous mode. From
        /// LevelSelect the monster grid is built at once and the level-select interface is hidden.
        /// From HeroSelect the hero grid slides off, and CheckGridLerpsForComplete rebuilds it as
        /// the monster grid. From MonsterSelect only the row targets and HUD are refreshed. Every
        /// path clears HeroSelectedForCustomizationRatherThanMonster.
        /// </summary>
        public void BeginSwitchToMonsterSelect(Player localplayer, ref int SelectedLocalPlayerID, Game1 Game1Instance, bool OverrideBringOnNewDice)
        {
            if (characterSelectScreenMode == CharacterSlectScreenMode.LevelSelect)    // Only perform this if it has come from the levelselect screen
            {
                autohintmanager.Cancel();
                gridstateController = StatesForCharacterSelectGrid.GridMonsterSelectComingOn;
                SetUpCharacterSelectGrid(localplayer, ref SelectedLocalPlayerID, SelectedPetMonsterControllerID);

                SetTargetPositionsForFocusedMonsters(localplayer, SelectedLocalPlayerID);

                DeactivateLevelSelect(Game1Instance);

                // Set so the swap buttons return only after the row and grid animations started
                // here have finished.
                LerpingAfterUnassignOrSwap = true;

                if (!OverrideBringOnNewDice) { customizationController.BringOnNewCustomizationHUD(Game1Instance, false, localplayer, SelectedLocalPlayerID, Game1.Rnd, true); }
            }
            else if (characterSelectScreenMode == CharacterSlectScreenMode.HeroSelect)    // Only perform this if it has come from the heroselect screen
            {
                autohintmanager.Cancel();
                gridstateController = StatesForCharacterSelectGrid.GridMonsterSelectComingOn;
                LerpingCharacterSelectionGrid = true;

                LerpGridOffscreen(false);
                SetTargetPositionsForFocusedMonsters(localplayer, SelectedLocalPlayerID);

                LerpingAfterUnassignOrSwap = true;

                customizationController.BringOnNewCustomizationHUD(Game1Instance, false, localplayer, SelectedLocalPlayerID, Game1.Rnd, false);
            }
            else if (characterSelectScreenMode == CharacterSlectScreenMode.MonsterSelect)    // Only perform this if it has come from another monster in the monster select screen
            {
                autohintmanager.Cancel();

                HeroSelectstateControllerNOGRID = StatesForCharacterSelectGrid.NOGRID_MonstersComingOn;

                SetTargetPositionsForFocusedMonsters(localplayer, SelectedLocalPlayerID);
                customizationController.BringOnNewCustomizationHUD(Game1Instance, false, localplayer, SelectedLocalPlayerID, Game1.Rnd, false);
            }

            Game1.HeroSelectedForCustomizationRatherThanMonster = false;
        }

        /// <summary>
        /// Starts the change to hero view. From LevelSelect the hero grid is built at once while
        /// the mode is still LevelSelect, which makes SetUpCharacterSelectGrid start the selected
        /// hero's grid icon at the row hero's position. From MonsterSelect both the grid and the
        /// row slide off and are rebuilt for heroes by the completion checks. Every path sets
        /// HeroSelectedForCustomizationRatherThanMonster.
        /// </summary>
        public void BeginSwitchToHeroSelect(Player localplayer, ref int SelectedLocalPlayerID, Game1 Game1Instance, bool OverrideBringOnNewDice)
        {
            if (characterSelectScreenMode == CharacterSlectScreenMode.LevelSelect)    // Only perform this if it has come from the levelselect screen
            {
                gridstateController = StatesForCharacterSelectGrid.GridHeroCharacterSelectComingOn;
                SetUpCharacterSelectGrid(localplayer, ref SelectedLocalPlayerID, SelectedPetMonsterControllerID);

                SetTargetPositionsForFocusedHeros(localplayer, SelectedLocalPlayerID);

                if (!OverrideBringOnNewDice) { customizationController.BringOnNewCustomizationHUD(Game1Instance, true, localplayer, SelectedLocalPlayerID, Game1.Rnd, true); }

                DeactivateLevelSelect(Game1Instance);
            }
            if (characterSelectScreenMode == CharacterSlectScreenMode.MonsterSelect)    // Only perform this if it has come from the monsterselect screen
            {
                gridstateController = StatesForCharacterSelectGrid.GridHeroCharacterSelectComingOn;
                LerpGridOffscreen(false);
                LerpingCharacterSelectionGrid = true;
                LerpHeroCharactersOffSCreenNOTGRID(Game1Instance, SelectedLocalPlayerID, localplayer, true);

                LerpingCharacterSelectionNOTGRID = true;
                HeroSelectstateControllerNOGRID = StatesForCharacterSelectGrid.GridHeroCharacterSelectComingOn;

            }

            Game1.HeroSelectedForCustomizationRatherThanMonster = true;
        }



        /// <summary>
        /// Slides away the level-select interface owned by the game: status bar, framed buttons,
        /// submenu buttons and the sticker button, and locks the submenu scroller so it cannot move
        /// while this screen is active.
        /// </summary>
        internal static void DeactivateLevelSelect(Game1 Game1Instance)
        {
            Game1Instance.menustatusbar.LerpStatusBarOffScreen(true);
            Game1Instance.TransitionButtonsBakToOrigin(Game1Instance.framedbuttons);

            foreach (FramedButton fb in Game1Instance.submenubuttons)
            {
                fb.LerpOffScreen();
            }
            Game1Instance.submenuscroller.LockScroller();

            if (stickerviewbutton != null)
            {
                stickerviewbutton.LerpOffScreen();
            }


        }
        /// <summary>
        /// Sends every row icon off screen and starts the row poll. The customization HUD is
        /// brought on only when no dice, item or capture sub-screen is open, so one of those
        /// sub-screens is never replaced mid-use.
        /// </summary>
        private void LerpHeroCharactersOffSCreenNOTGRID(Game1 Game1Instance, int SelectedHeroID, Player localplayer, bool HeroWasTapped)
        {
            if (customizationController.customizationMode != CustomizationMode.DiceSelect &&
                customizationController.customizationMode != CustomizationMode.SelectItems &&
                customizationController.customizationMode != CustomizationMode.CaptureDiceView)
            {
                customizationController.BringOnNewCustomizationHUD(Game1Instance, HeroWasTapped, localplayer, SelectedHeroID, Game1.Rnd, false);
            }

            for (int i = 0; i < CharacterSelectIconsNOTGRID.Length; i++)
            {
                CharacterSelectIconsNOTGRID[i].LerpOnToSCreen(false, false);
            }
            LerpingCharacterSelectionNOTGRID = true;
        }

        /// <summary>
        /// This overload always re-enables LerpingCharacterSelectionGrid, so the grid is rebuilt
        /// when the slide ends.
        /// </summary>
        private void LerpGridOffscreen(bool BringOnToScreen)
        {
            LerpGridOffscreen(BringOnToScreen, true);
        }
        /// <summary>
        /// BringOnToScreen picks the lerp direction for every grid icon; EnableBringBackon is
        /// written straight into LerpingCharacterSelectionGrid, and false stops
        /// CheckGridLerpsForComplete from rebuilding the grid afterwards.
        /// </summary>
        private void LerpGridOffscreen(bool BringOnToScreen, bool EnableBringBackon)
        {
            if (CharacterSelectGridIcons != null)
            {
                for (int i = 0; i < CharacterSelectGridIcons.Length; i++)
                {
                    if (BringOnToScreen)
                    {
                        CharacterSelectGridIcons[i].LerpOnToSCreen(true, true);
                    }
                    else CharacterSelectGridIcons[i].LerpOnToSCreen(true, false);
                }
            }

            LerpingCharacterSelectionGrid = EnableBringBackon;
        }

        /// <summary>
        /// Draws the screen parts in this order: message, row, grid, sticker button, hints,
        /// customization, swap buttons, level bar. Row icons are shifted by the menu's lateral
        /// offset plus the Risky Tower lerper value; grid icons use the same lateral offset, raised
        /// by 10.
        /// </summary>
        public void DrawCharacterSelect(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDSheet, SpriteFont GameFont, Game1 Game1Instance, Player localplayer, int SelectedHeroID)
        {
            Vector2 Offset = new Vector2(CharacterSelect_MonsterSellSystem.LateralOffsetForEntireCharacterSelectMenu, 0);

            characterselectmessage.Draw_SelectPartyMessage(pointspritebatch, SpriteSheet, GameFont);

            for (int i = 0; i < CharacterSelectIconsNOTGRID.Length; i++)
            {
                // With icon clicks disabled only icon 0 is drawn, yet locked-hero info is still
                // drawn for any icon of that type.
                if (i <= 0 || !Game1.Feature_CharacterSelectIconsDisabled_OnlyDrawHeroNoClickAllowed)
                {
                    CharacterSelectIconsNOTGRID[i].DrawCharacterSelectIcon(pointspritebatch, SpriteSheet, Offset + new Vector2(RiskyTowerCharacterSelect.lerper.Value, 0), GameFont, localplayer, SelectedHeroID, false, false);
                }

                if (CharacterSelectIconsNOTGRID[i].IconType == CharacterSelectIconType.HeroLocked_Info)
                {
                    CharacterSelectIconsNOTGRID[i].DrawLockedHeroInfo(pointspritebatch, SpriteSheet, GameFont, localplayer, SelectedHeroID);
                }
            }
            if (CharacterSelectGridIcons != null)
            {
                for (int i = 0; i < CharacterSelectGridIcons.Length; i++)
                {
                    CharacterSelectGridIcons[i].DrawCharacterSelectIcon(pointspritebatch, SpriteSheet, new Vector2(CharacterSelect_MonsterSellSystem.LateralOffsetForEntireCharacterSelectMenu, -10), GameFont, localplayer, SelectedHeroID, false, false);
                }
            }

            if (stickerviewbutton != null)
            {
                stickerviewbutton.Drawstickerviewbutton(pointspritebatch, SpriteSheet, GameFont);
            }

            if (autohintmanager != null && Game1.tutorialmode == ActiveTutorialMode.None)
            {
                if (!Game1.Feature_ZangiefAutoHintButtonInLevelSelectDisabled)
                {
                    autohintmanager.DrawAutoHintManager(pointspritebatch, SpriteSheet, GameFont, HUDSheet);
                }
            }

            if (customizationController != null)
            {
                customizationController.DrawCustomization(HUDSheet, pointspritebatch, SpriteSheet, GameFont, Game1Instance, localplayer, SelectedHeroID, SelectedPetMonsterControllerID, Game1.HeroSelectedForCustomizationRatherThanMonster);
            }

            if (monsterSwapButtons != null)
            {
                monsterSwapButtons.DrawMonsterSwapButtons(GameFont, SpriteSheet, pointspritebatch, new Vector2(CharacterSelect_MonsterSellSystem.LateralOffsetForEntireCharacterSelectMenu, 0));
            }

            characterlevelbar.DrawBar(pointspritebatch, HUDSheet, GameFont, SpriteSheet);
        }


        /// <summary>
        /// Builds the grid for the type in gridstateController. Icons fill two rows of ceil(length
        /// / 2); fewer than 3 per row becomes a single row. A grid of 10 gives 2 rows of 5, and one
        /// of 4 gives a single row of 4. Only the hero grid is filled here; the monster grid is
        /// handed to SetUpMonsterGrid.
        /// </summary>
        public void SetUpCharacterSelectGrid(Player localplayer, ref int SelectedHeroID, int SelectedPetMonsterControllerID)
        {
            if (gridstateController == StatesForCharacterSelectGrid.GridHeroCharacterSelectComingOn)
            {
                // Hero grid length is every hero plus the coming-soon cells, and cell n stands for
                // hero n.
                CharacterSelectGridIcons = new CharacterSelectIcon[Game1.TotalNumberOfHeroes + NumberOfComingSoonHeroes];
            }
            else if (gridstateController == StatesForCharacterSelectGrid.GridMonsterSelectComingOn)
            {
                CreateGridAtLengthForMonsters(localplayer, SelectedHeroID);
            }


            int ItemsPerRow = (int)Math.Ceiling(CharacterSelectGridIcons.Length / 2f);

            int NumberOfRows = 2;
            if (ItemsPerRow < 3)
            {
                ItemsPerRow = CharacterSelectGridIcons.Length;
                NumberOfRows = 1;

            }

            float bufferwidth = XBufferForBackUpMonsterSlots;
            float X_Gap = (Game1.ReferenceScreenRes.X - bufferwidth * 2f) / (ItemsPerRow + 1f);

            float ystartheight = 100f * SEngine.Sengine.UltraWideSreenUpwardsMultiplier;

            float ScaleScaler = 6f * Game1.ScreenRationReductionMultiplier.Y;

            if (gridstateController == StatesForCharacterSelectGrid.GridHeroCharacterSelectComingOn)
            {
                for (int row = 0; row < NumberOfRows; row++)
                {
                    for (int i = 0; i < ItemsPerRow; i++)
                    {
                        CharacterSelectGridIcons[i + ItemsPerRow * row] = new CharacterSelectIcon(new Vector3(
                        bufferwidth + X_Gap * (i + 1), 110f * SEngine.Sengine.UltraWideSreenDownardsMultiplier * Game1.ScreenRatioUpwardsMultiplier.Y + ystartheight * row * Game1.ScreenRationReductionMultiplier.Y, ScaleScaler));

                        if (!localplayer.heroes[i + ItemsPerRow * row].IsUnlocked)
                        {
                            CharacterSelectGridIcons[i + ItemsPerRow * row].SetUpStatus(localplayer.heroes[i + ItemsPerRow * row].DrawRect, CharacterSelectIconType.HeroLocked, -1, (i + ItemsPerRow * row), true, localplayer.heroes[i + ItemsPerRow * row].battledata.SecondaryColour, true);
                            CharacterSelectGridIcons[i + ItemsPerRow * row].SetOverridePortraitRectangle(localplayer.heroes[i + ItemsPerRow * row].Get10X10RectangleForPortraitSCreen());
                            CharacterSelectGridIcons[i + ItemsPerRow * row].HotSelected = false;
                        }
                        else
                        {
                            CharacterSelectGridIcons[i + ItemsPerRow * row].SetUpStatus(localplayer.heroes[i + ItemsPerRow * row].DrawRect, CharacterSelectIconType.BackUpMonster_Full, -1, (i + ItemsPerRow * row), true, localplayer.heroes[i + ItemsPerRow * row].battledata.SecondaryColour, true);
                            CharacterSelectGridIcons[i + ItemsPerRow * row].SetOverridePortraitRectangle(localplayer.heroes[i + ItemsPerRow * row].Get10X10RectangleForPortraitSCreen());
                            CharacterSelectGridIcons[i + ItemsPerRow * row].HotSelected = false;
                        }

                    
                        // When called in HeroSelect mode the icons are built but not lerped here,
                        // because CheckGridLerpsForComplete brings the whole grid on right after.
                        bool BringOnToScreen = true;

                        if (characterSelectScreenMode == CharacterSlectScreenMode.HeroSelect)
                        {
                            BringOnToScreen = false;
                        }

                        if (BringOnToScreen) { CharacterSelectGridIcons[i + ItemsPerRow * row].LerpOnToSCreen(true, true); }
                    }
                }
                for (int i = 0; i < CharacterSelectGridIcons.Length; i++)
                {
                    if (i >= Game1.TotalNumberOfHeroes)
                    {
                        CharacterSelectGridIcons[i].SetToComingSoon();
                    }
                }

                // In LevelSelect the selected hero's grid icon starts at the row hero's position
                // and scale, so it appears to move out of the row into its grid cell.
                if (characterSelectScreenMode == CharacterSlectScreenMode.LevelSelect)
                {
                    // Cause an override animation on pressing back - ie the last hotselected hero now becomes the hero at the centre of the public set of characters
                    CharacterSelectGridIcons[SelectedHeroID].LocationAndScale = new Vector3(CharacterSelectIconsNOTGRID[0].vLocation.X, CharacterSelectIconsNOTGRID[0].vLocation.Y, CharacterSelectIconsNOTGRID[0].scale);
                    CharacterSelectGridIcons[SelectedHeroID].SetProertiesFromLocationAndScaleVector3(false, true);
                    CharacterSelectGridIcons[SelectedHeroID].HotSelected = true;
                }



            }
            if (gridstateController == StatesForCharacterSelectGrid.GridMonsterSelectComingOn)
            {
                SetUpMonsterGrid(localplayer, SelectedHeroID);
            }

            // One-shot flag: cleared here, after which the grid icon at
            // SelectedPetMonsterControllerID is hot-selected.
            if (Game1.CameFromForceStateForOverrideMonsterGrid)
            {
                Game1.CameFromForceStateForOverrideMonsterGrid = false;
                CharacterSelectGridIcons[CharacterSelect.SelectedPetMonsterControllerID].HotSelected = true;
            }
            

        }
        /// <summary>
        /// Sizes the monster grid: owned slots (unlocked plus premium), plus one locked slot while
        /// below the maximum and under 8 unlocked, plus one premium slot to buy while under 8
        /// premium and unlocked is below the maximum. For 3 unlocked, 0 premium and a maximum of 10
        /// that is 3 + 1 + 1 = 5.
        /// </summary>
        public void CreateGridAtLengthForMonsters(Player localplayer, int SelectedHeroID)
        {
            int ArrayLength = localplayer.heroes[SelectedHeroID].NumberOfBackUpMonsterSlotsUnlocked + localplayer.heroes[SelectedHeroID].PremiumMonsterSlotsPurchased;
            if (localplayer.heroes[SelectedHeroID].NumberOfBackUpMonsterSlotsUnlocked + localplayer.heroes[SelectedHeroID].PremiumMonsterSlotsPurchased < localplayer.heroes[SelectedHeroID].MaximumNumberOfBackUpMonsterSlots &&
                                localplayer.heroes[SelectedHeroID].NumberOfBackUpMonsterSlotsUnlocked < 8)
            {
                ArrayLength++;
            }
            if (localplayer.heroes[SelectedHeroID].PremiumMonsterSlotsPurchased < 8 &&
                localplayer.heroes[SelectedHeroID].NumberOfBackUpMonsterSlotsUnlocked < localplayer.heroes[SelectedHeroID].MaximumNumberOfBackUpMonsterSlots &&
                localplayer.heroes[SelectedHeroID].PremiumMonsterSlotsPurchased < 8)
            {
                ArrayLength++;
            }

            CharacterSelectGridIcons = new CharacterSelectIcon[ArrayLength];
        }

        /// <summary>
        /// Fills the monster grid from the hero's PetMonsters, with grid index n standing for
        /// PetMonsters[n] and also serving as that icon's controller ID. The layout rules are the
        /// hero grid's, and the value named ystartheight is passed as the icon's Z, its scale.
        /// Cells past the array's end are skipped, so a length of 5 uses 3 of the 6 cells in the
        /// second row.
        /// </summary>
        public void SetUpMonsterGrid(Player localplayer, int SelectedHeroID)
        {
            int ItemsPerRow = (int)Math.Ceiling(CharacterSelectGridIcons.Length / 2f);

            int NumberOfRows = 2;
            if (ItemsPerRow < 3)
            {
                ItemsPerRow = CharacterSelectGridIcons.Length;
                NumberOfRows = 1;

            }

            float bufferwidth = XBufferForBackUpMonsterSlots;
            float X_Gap = (Game1.ReferenceScreenRes.X - bufferwidth * 2f) / (ItemsPerRow + 1f);
            float YGap = 100f * SEngine.Sengine.UltraWideSreenUpwardsMultiplier;

            float ystartheight = 6f * Game1.ScreenRationReductionMultiplier.Y; 

            for (int row = 0; row < NumberOfRows; row++)
            {
                for (int i = 0; i < ItemsPerRow; i++)
                {
                    if (i + ItemsPerRow * row < CharacterSelectGridIcons.Length)
                    {


                        CharacterSelectGridIcons[i + ItemsPerRow * row] = new CharacterSelectIcon(new Vector3(
                        bufferwidth + X_Gap * (i + 1), 110f * SEngine.Sengine.UltraWideSreenDownardsMultiplier * Game1.ScreenRatioUpwardsMultiplier.Y + YGap * row * Game1.ScreenRationReductionMultiplier.Y, ystartheight));

                        CharacterSelectGridIcons[i + ItemsPerRow * row] = new CharacterSelectIcon(new Vector3(
                        bufferwidth + X_Gap * (i + 1), 110f * SEngine.Sengine.UltraWideSreenDownardsMultiplier * Game1.ScreenRatioUpwardsMultiplier.Y + YGap * row * Game1.ScreenRationReductionMultiplier.Y, ystartheight));

                        // An empty entry beyond the owned slots becomes the premium purchase icon
                        // when it is the last cell and fewer than 8 premium slots are bought,
                        // otherwise a locked slot while under 8 are unlocked; if neither holds, no
                        // status is set for it. Empty entries within the owned slots show as
                        // empty, and all others as full.
                        if (localplayer.heroes[SelectedHeroID].PetMonsters[i + ItemsPerRow * row].MonsterID == -1)
                        {
                            if (i + ItemsPerRow * row >= localplayer.heroes[SelectedHeroID].NumberOfBackUpMonsterSlotsUnlocked + localplayer.heroes[SelectedHeroID].PremiumMonsterSlotsPurchased)
                            {
                                if (i + ItemsPerRow * row == CharacterSelectGridIcons.Length - 1 && localplayer.heroes[SelectedHeroID].PremiumMonsterSlotsPurchased < 8)
                                {
                                    CharacterSelectGridIcons[i + ItemsPerRow * row].SetUpStatus(localplayer.heroes[SelectedHeroID].PetMonsters[i + ItemsPerRow * row].petmonster.DrawRect, CharacterSelectIconType.BackUpMonsterSlotPremium, (i + ItemsPerRow * row), (i + ItemsPerRow * row), false, localplayer.heroes[SelectedHeroID].PetMonsters[i + ItemsPerRow * row].petmonster.battledata.SecondaryColour, false);
                                }
                                else if (localplayer.heroes[SelectedHeroID].NumberOfBackUpMonsterSlotsUnlocked < 8)
                                {
                                    CharacterSelectGridIcons[i + ItemsPerRow * row].SetUpStatus(localplayer.heroes[SelectedHeroID].PetMonsters[i + ItemsPerRow * row].petmonster.DrawRect, CharacterSelectIconType.BackUpMonster_Locked, (i + ItemsPerRow * row), (i + ItemsPerRow * row), false, localplayer.heroes[SelectedHeroID].PetMonsters[i + ItemsPerRow * row].petmonster.battledata.SecondaryColour, false);
                                }
                            }
                            else CharacterSelectGridIcons[i + ItemsPerRow * row].SetUpStatus(localplayer.heroes[SelectedHeroID].PetMonsters[i + ItemsPerRow * row].petmonster.DrawRect, CharacterSelectIconType.BackUpMonster_Empty, (i + ItemsPerRow * row), (i + ItemsPerRow * row), false, localplayer.heroes[SelectedHeroID].PetMonsters[i + ItemsPerRow * row].petmonster.battledata.SecondaryColour, false);
                        }
                        else
                        {
                            CharacterSelectGridIcons[i + ItemsPerRow * row].SetUpStatus(localplayer.heroes[SelectedHeroID].PetMonsters[i + ItemsPerRow * row].petmonster.DrawRect, CharacterSelectIconType.BackUpMonster_Full, (i + ItemsPerRow * row), (i + ItemsPerRow * row), false, localplayer.heroes[SelectedHeroID].PetMonsters[i + ItemsPerRow * row].petmonster.battledata.SecondaryColour, false);
                        }

                        CharacterSelectGridIcons[i + ItemsPerRow * row].HotSelected = false;

                        bool BringOnToScreen = true;

                        // The pet monster marked SelectedForSwap (the last one if several are) is
                        // re-highlighted when its cell is already built and holds a monster. The
                        // scan runs after each new icon is made, so it re-marks that cell on the
                        // cell's own pass even though the new icon starts unhighlighted.
                        int ActiveMonsterSwappingConfigured = -1;
                        for (int k = 0; k < localplayer.heroes[SelectedHeroID].PetMonsters.Length; k++)
                        {
                            if (localplayer.heroes[SelectedHeroID].PetMonsters[k].SelectedForSwap) { ActiveMonsterSwappingConfigured = k; }
                        }
                        if (ActiveMonsterSwappingConfigured != -1)
                        {
                            if (ActiveMonsterSwappingConfigured < CharacterSelectGridIcons.Length)
                            {
                                if (CharacterSelectGridIcons[ActiveMonsterSwappingConfigured] != null)
                                {
                                    if (CharacterSelectGridIcons[ActiveMonsterSwappingConfigured].IconType != CharacterSelectIconType.BackUpMonsterSlotPremium &&
                                                                CharacterSelectGridIcons[ActiveMonsterSwappingConfigured].IconType != CharacterSelectIconType.BackUpMonster_Locked &&
                                                                CharacterSelectGridIcons[ActiveMonsterSwappingConfigured].IconType != CharacterSelectIconType.BackUpMonster_Empty)
                                    {
                                        CharacterSelectGridIcons[ActiveMonsterSwappingConfigured].HotSelected = true;
                                        CharacterSelectGridIcons[ActiveMonsterSwappingConfigured].Selected = true;
                                    }
                                }
                            }

                            
                        }


                        if (BringOnToScreen) { CharacterSelectGridIcons[i + ItemsPerRow * row].LerpOnToSCreen(true, true); }
                    }
                }
            }
        }


        /// <summary>
        /// Sets every row icon's hero-view target, records it as the icon's original location and
        /// deselects it. Icon 0 becomes a portrait, is snapped straight to its target instead of
        /// lerping, and gets a bottom-centre draw origin.
        /// </summary>
        private void SetTargetPositionsForFocusedHeros(Player localplayer, int SelectedHeroID)
        {
            for (int i = 0; i < CharacterSelectIconsNOTGRID.Length; i++)
            {
                CharacterSelectIconsNOTGRID[i].PortraitMode = false;
                CharacterSelectIconsNOTGRID[i].MonsterPortraitMode = false;

                CharacterSelectIconsNOTGRID[i].LerpToSpecificPoint(GetPositionAndScaleForHeroArrayForHeroSelect(i, localplayer.heroes[SelectedHeroID]));
                CharacterSelectIconsNOTGRID[i].OriginalGridLocation = new Vector2(CharacterSelectIconsNOTGRID[i].TargetLocationAndScale.X, CharacterSelectIconsNOTGRID[i].TargetLocationAndScale.Y);
                CharacterSelectIconsNOTGRID[i].Deselect();
            }
            CharacterSelectIconsNOTGRID[0].PortraitMode = true;
            CharacterSelectIconsNOTGRID[0].SetProertiesFromLocationAndScaleVector3(true, false);
            CharacterSelectIconsNOTGRID[0].LocationAndScale = CharacterSelectIconsNOTGRID[0].TargetLocationAndScale;
            CharacterSelectIconsNOTGRID[0].OriginalGridLocation = CharacterSelectIconsNOTGRID[0].vLocation;
            CharacterSelectIconsNOTGRID[0].LerpOnToSCreen(false, true);

            CharacterSelectIconsNOTGRID[0].DrawOrigin = new Vector2(CharacterSelectIconsNOTGRID[0].DrawRect.Width * 0.5f, CharacterSelectIconsNOTGRID[0].DrawRect.Height);
        }

        /// <summary>
        /// Centres the row for monster view. The total width is smallscale * 14 for the hero plus
        /// Largescale * 14 for each slot, and the left margin is half of what remains. Each icon
        /// advances half its width, is placed, then advances the other half. With 3 slots the width
        /// is 70 + 182 * 3 = 616, the hero is centred 35 past the margin and the first slot 161
        /// past it.
        /// </summary>
        private void SetTargetPositionsForFocusedMonsters(Player localplayer, int SelectedHeroID)
        {
            float widthforallchars = smallscale * 14f;
            float charwidth = widthforallchars;

            widthforallchars = Largescale * 14f;
            charwidth += widthforallchars * (CharacterSelectIconsNOTGRID.Length - 1);

            float leftover = Game1.ReferenceScreenRes.X - charwidth;
            leftover *= 0.5f;

            for (int i = 0; i < CharacterSelectIconsNOTGRID.Length; i++)
            {
                CharacterSelectIconsNOTGRID[i].PortraitMode = false;
                CharacterSelectIconsNOTGRID[i].MonsterPortraitMode = false;
                if (i == 0)
                {
                    leftover += smallscale * 7;
                    // The hero is placed lower by the difference between the large and small
                    // height offsets.
                    CharacterSelectIconsNOTGRID[0].LerpToSpecificPoint(new Vector3(leftover, YHeightForActiveCharacter + Largescale * 6f * Game1.ScreenRatioUpwardsMultiplier.Y - smallscale * 6f * Game1.ScreenRatioUpwardsMultiplier.Y, smallscale));
                    leftover += smallscale * 7f;
                    CharacterSelectIconsNOTGRID[i].Deselect();
                }
                else
                {
                    leftover += Largescale * 7f;
                    // An empty party slot keeps the large slot scale; an assigned one takes the
                    // portrait scale and a bottom-centre origin so it stands at the same height.
                    if (localplayer.heroes[SelectedHeroID].PetMonstersAssignToParty_IndexFromPetMonsters[i - 1] == -1)
                    {
                        CharacterSelectIconsNOTGRID[i].LerpToSpecificPoint(new Vector3(leftover, YHeightForActiveCharacter, Largescale));
                    }
                    else
                    {
                        float ScaleTarget = CharacterSelectIconsNOTGRID[i].GetMonsterPortraitScale();
                        CharacterSelectIconsNOTGRID[i].LerpToSpecificPoint(new Vector3(leftover, YHeightForActiveCharacter, ScaleTarget));
                        CharacterSelectIconsNOTGRID[i].MonsterPortraitMode = true;
                        CharacterSelectIconsNOTGRID[i].SetDrawOriginToCentre();
                        CharacterSelectIconsNOTGRID[i].DrawOrigin.Y = CharacterSelectIconsNOTGRID[i].DrawRect.Height;
                    }

                    leftover += Largescale * 7;
                }
                CharacterSelectIconsNOTGRID[i].OriginalGridLocation = new Vector2(CharacterSelectIconsNOTGRID[i].TargetLocationAndScale.X, CharacterSelectIconsNOTGRID[i].TargetLocationAndScale.Y);
            }
        }

        /// <summary>
        /// Hot-selects every grid icon whose PetMonsterControllerID matches that of the row icon at
        /// Index; -1 or an index past the row's end leaves the grid unchanged.
        /// </summary>
        private void ActivateMonsterSelectGrid_ByNOTgridbuttonsIndex(int Index, Player localplayer, int SelectedHeroID, Game1 Game1Instance)
        {
            // If a noGRID petmonster has been tapped to MonsterSelect, we can choose which gridmonster to activate through his petmonster array ID

            if (Index != -1)
            {
                for (int i = 0; i < CharacterSelectGridIcons.Length; i++)
                {
                    if (Index < CharacterSelectIconsNOTGRID.Length)
                    {
                        if (CharacterSelectGridIcons[i].PetMonsterControllerID == CharacterSelectIconsNOTGRID[Index].PetMonsterControllerID)
                        {
                            CharacterSelectGridIcons[i].HotSelected = true;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Once the row, the grid and the swap buttons' shrink animation are all complete, the
        /// buttons are rebuilt for the last hot grid icon, or -1 when none is hot. While the
        /// customization controller is still in CharacterSelect mode the flag is cleared without
        /// rebuilding.
        /// </summary>
        private void CheckForButtonAndCharacterLerpsForBringingOnNewButtons(Player localplayer, int selectedplayerID)
        {
            if(LerpingAfterUnassignOrSwap)
            {
                bool NoGridLerpsComplete = CheckNoGrid();
                bool GridLerpsComplete = CheckGrid();

                bool ButtonsAreReducedToZero = monsterSwapButtons.IsScaleAtZero();

                if (GridLerpsComplete && ButtonsAreReducedToZero && NoGridLerpsComplete)
                {
                    int SelectedGridID = -1;
                    for (int i = 0; i < CharacterSelectGridIcons.Length; i++)
                    {
                        if (CharacterSelectGridIcons[i].HotSelected)
                        {
                            SelectedGridID = i;
                        }
                    }

                    LerpingAfterUnassignOrSwap = false;
                    if (customizationController.customizationMode != CustomizationMode.CharacterSelect)
                    {
                        monsterSwapButtons.CycleNewButtons(SelectedGridID, CharacterSelectIconsNOTGRID, CharacterSelectGridIcons, localplayer.heroes[selectedplayerID], false);

                    }
                }
            }
        }


        /// <summary>
        /// Uses exact Vector3 equality, so it reports completion only when the icon's lerp has set
        /// LocationAndScale exactly to its target; values that are merely close keep every
        /// dependent flag set.
        /// </summary>
        private bool CheckNoGrid()
        {
            bool NoGridLerpsComplete = true;

            for (int i = 0; i < CharacterSelectIconsNOTGRID.Length; i++)
            {
                if (CharacterSelectIconsNOTGRID[i].LocationAndScale != CharacterSelectIconsNOTGRID[i].TargetLocationAndScale)
                {
                    NoGridLerpsComplete = false;
                }
            }

            return NoGridLerpsComplete;
        }

        /// <summary>
        /// Same exact-equality test over the grid; the grid must not be null when this runs.
        /// </summary>
        private bool CheckGrid()
        {
            bool GridLerpsComplete = true;

            for (int i = 0; i < CharacterSelectGridIcons.Length; i++)
            {
                if (CharacterSelectGridIcons[i].LocationAndScale != CharacterSelectGridIcons[i].TargetLocationAndScale)
                {
                    GridLerpsComplete = false;
                }
            }
            return GridLerpsComplete;
        }

        /// <summary>
        /// Once the grid has settled, it is rebuilt if the mode matches the pending grid type. For
        /// heroes it hot-selects the current hero and lerps the grid on; LerpGridOffscreen(true)
        /// sets the flag, so clearing it afterwards must stay in that order. If the mode does not
        /// match, the flag stays set and the check repeats every frame.
        /// </summary>
        private void CheckGridLerpsForComplete(Player localplayer, ref int SelectedHeroID)
        {
            if (LerpingCharacterSelectionGrid)
            {
                bool LerpsAreComplete = CheckGrid();


                if (LerpsAreComplete)
                {
                    if (gridstateController == StatesForCharacterSelectGrid.GridHeroCharacterSelectComingOn)
                    {
                        if (characterSelectScreenMode == CharacterSlectScreenMode.HeroSelect)
                        {
                            SetUpCharacterSelectGrid(localplayer, ref SelectedHeroID, SelectedPetMonsterControllerID);
                            CharacterSelectGridIcons[SelectedHeroID].HotSelected = true;
                            LerpGridOffscreen(true);
                            LerpingCharacterSelectionGrid = false;
                        }
                    }
                    if (gridstateController == StatesForCharacterSelectGrid.GridMonsterSelectComingOn)
                    {
                        if (characterSelectScreenMode == CharacterSlectScreenMode.MonsterSelect)
                        {
                            SetUpCharacterSelectGrid(localplayer, ref SelectedHeroID, SelectedPetMonsterControllerID);
                            LerpingCharacterSelectionGrid = false;
                        }
                    }

                }
            }

        }

        /// <summary>
        /// The flag is cleared before the pending state is handled. For a hero rebuild the row is
        /// rebuilt for the current hero, each icon is snapped to its target and lerped on, and the
        /// mode becomes LevelSelect if it was None, otherwise HeroSelect. For a monster rebuild the
        /// mode becomes MonsterSelect. After an unassign the row is repositioned and the emptied
        /// icon is reset.
        /// </summary>
        private void CheckHeroNOTGRIDLerpsForComplete(Player localplayer, ref int SelectedPlayerID, Game1 Game1Instance)
        {
            if (LerpingCharacterSelectionNOTGRID)
            {
                bool LerpsAreComplete = CheckNoGrid();

                if (LerpsAreComplete)
                {
                    LerpingCharacterSelectionNOTGRID = false;

                    if (HeroSelectstateControllerNOGRID == StatesForCharacterSelectGrid.GridHeroCharacterSelectComingOn)
                    {
                        SetUpPlayerIocnArray(localplayer, ref SelectedPlayerID);
                        SetTargetPositionsForFocusedHeros(localplayer, SelectedPlayerID);

                        for (int i = 0; i < CharacterSelectIconsNOTGRID.Length; i++)
                        {
                            CharacterSelectIconsNOTGRID[i].vLocation = new Vector2(CharacterSelectIconsNOTGRID[i].TargetLocationAndScale.X, CharacterSelectIconsNOTGRID[i].TargetLocationAndScale.Y);
                            CharacterSelectIconsNOTGRID[i].scale = CharacterSelectIconsNOTGRID[i].TargetLocationAndScale.Z;
                            CharacterSelectIconsNOTGRID[i].LocationAndScale = CharacterSelectIconsNOTGRID[i].TargetLocationAndScale;
                            CharacterSelectIconsNOTGRID[i].LerpOnToSCreen(false, true);

                        }
                        if (characterSelectScreenMode == CharacterSlectScreenMode.None)
                        {
                            characterSelectScreenMode = CharacterSlectScreenMode.LevelSelect;
                            Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.LevelSelect);
                            characterselectmessage.LerpOnNewMessage(); 
                        }
                        else characterSelectScreenMode = CharacterSlectScreenMode.HeroSelect;
                    }
                    else if (HeroSelectstateControllerNOGRID == StatesForCharacterSelectGrid.GridMonsterSelectOn)
                    {
                        SetUpPlayerIocnArray(localplayer, ref SelectedPlayerID);
                        SetTargetPositionsForFocusedMonsters(localplayer, SelectedPlayerID);

                        HeroSelectstateControllerNOGRID = StatesForCharacterSelectGrid.NOGRID_MonstersOn;
                        characterSelectScreenMode = CharacterSlectScreenMode.MonsterSelect;
                    }
                    else if (HeroSelectstateControllerNOGRID == StatesForCharacterSelectGrid.UnnasignedMonster_ComingOn)
                    {
                        SetTargetPositionsForFocusedMonsters(localplayer, SelectedPlayerID);
                        CharacterSelectIconsNOTGRID[CharacterSelect_MonsterSwapButtons.UnnasignableMonster_NOGRID_ID].SetToEmptyActiveMonsterSlot();
                    }


                }
            }
            
        }


        /// <summary>
        /// Static per-frame tick for the shared colour objects, which the icons read.
        /// </summary>
        internal static void UpdateColourObjects(float DeltaTime)
        {
            AlphaOverrideForIcons.UpdateColours(DeltaTime);

            FastFlashingForSelect.ColourCycle(0.1f, 0.9f, 0.9f, 0.9f, 0.2f, 0.2f, 0.2f);
            FastFlashingForSelect.UpdateColours(DeltaTime);

            FastFlashingLessExtreme.ColourCycle(0.2f, 1f, 1f, 1f, 0.5f, 0.5f, 0.5f);
            FastFlashingLessExtreme.UpdateColours(DeltaTime);

            SlowerFlashingForSelect.ColourCycle(1f, 0.5f, 0.8f, 0.5f, 0.3f, 0.8f, 0.3f);
            SlowerFlashingForSelect.UpdateColours(DeltaTime);

            MidFlashingForSelect.ColourCycle(0.5f, 0.8f, 0.8f, 0.8f, 1f, 1f, 1f);
            MidFlashingForSelect.UpdateColours(DeltaTime);

            SuperSlowCyclingAlphaTimer += DeltaTime;
            // Every 1.4 seconds the alpha target flips: above 0.8 it heads down, otherwise up,
            // giving a slow back-and-forth pulse.
            if (SuperSlowCyclingAlphaTimer > 1.4f)
            {
                if (SuperSlowCyclingAlpha.fAlpha > 0.8f)
                {
                    SuperSlowCyclingAlpha.SetAlpha(true, 0.3f, 1f, 0f);
                }
                else SuperSlowCyclingAlpha.SetAlpha(true, 0.3f, 0f, 1f);

                SuperSlowCyclingAlphaTimer = 0f; // Reset
            }
            SuperSlowCyclingAlpha.UpdateColours(DeltaTime);

        }

        /// <summary>
        /// Moves one copy of item itemGridSelectedItem from the unassigned stock into the chosen
        /// slot of the hero or selected pet monster. It needs a selected item, at least one copy in
        /// stock, and a slot whose ItemID is 0 or less; a filled slot is left alone and the stock
        /// is not touched.
        /// </summary>
        internal static bool EquipItemToPlayerInventory(Player localplayer, int SelectedLocalPlayerID, int itemGridSelectedItem)
        {
            bool InventoryActivated = false;
            if (SelectedItemForCustomizationID != -1 && localplayer.ItemsCollected_Unassigned[itemGridSelectedItem] > 0)
            {
                if (Game1.HeroSelectedForCustomizationRatherThanMonster)
                {
                    if (localplayer.heroes[SelectedLocalPlayerID].battledata.itemsheld.items[SelectedItemForCustomization_PLAYERSLOT].ItemID <= 0)
                    {
                        localplayer.ItemsCollected_Unassigned[itemGridSelectedItem]--;
                        localplayer.heroes[SelectedLocalPlayerID].battledata.itemsheld.items[SelectedItemForCustomization_PLAYERSLOT] = new Item(itemGridSelectedItem, true);
                        SelectedItemInPlayerSlotIsEmptyOrLocked = false;
                    }
                }
                else
                {
                    if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[SelectedPetMonsterControllerID].petmonster.battledata.itemsheld.items[SelectedItemForCustomization_PLAYERSLOT].ItemID <= 0)
                    {
                        localplayer.ItemsCollected_Unassigned[itemGridSelectedItem]--;
                        localplayer.heroes[SelectedLocalPlayerID].PetMonsters[SelectedPetMonsterControllerID].petmonster.battledata.itemsheld.items[SelectedItemForCustomization_PLAYERSLOT] = new Item(itemGridSelectedItem, true);
                        SelectedItemInPlayerSlotIsEmptyOrLocked = false;
                    }
                }
            }

            if (InventoryActivated) { SelectedItemInPlayerSlotIsEmptyOrLocked = false; }
            return InventoryActivated;
        }

        /// <summary>
        /// Empties the chosen slot of the hero or selected pet monster, which requires
        /// SelectedItemForCustomizationID above 0. A held item (ItemID above 0) goes back to the
        /// unassigned stock under its ID and the method returns true; the slot is replaced with
        /// item 0 even when it was already empty.
        /// </summary>
        internal static bool RemoveItemFromPlayerInventory(Player localplayer, int SelectedLocalPlayerID)
        {
            bool InventoryReset = false;
            if (SelectedItemForCustomizationID > 0)
            {
                if (Game1.HeroSelectedForCustomizationRatherThanMonster)
                {
                    if (localplayer.heroes[SelectedLocalPlayerID].battledata.itemsheld.items[SelectedItemForCustomization_PLAYERSLOT].ItemID > 0)
                    {
                        localplayer.ItemsCollected_Unassigned[localplayer.heroes[SelectedLocalPlayerID].battledata.itemsheld.items[SelectedItemForCustomization_PLAYERSLOT].ItemID]++;
                        InventoryReset = true;
                    }
                    localplayer.heroes[SelectedLocalPlayerID].battledata.itemsheld.items[SelectedItemForCustomization_PLAYERSLOT] = new Item(0, true);
                }
                else
                {
                    if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[SelectedPetMonsterControllerID].petmonster.battledata.itemsheld.items[SelectedItemForCustomization_PLAYERSLOT].ItemID > 0)
                    {
                        localplayer.ItemsCollected_Unassigned[localplayer.heroes[SelectedLocalPlayerID].PetMonsters[SelectedPetMonsterControllerID].petmonster.battledata.itemsheld.items[SelectedItemForCustomization_PLAYERSLOT].ItemID]++;
                        InventoryReset = true;
                    }
                    localplayer.heroes[SelectedLocalPlayerID].PetMonsters[SelectedPetMonsterControllerID].petmonster.battledata.itemsheld.items[SelectedItemForCustomization_PLAYERSLOT] = new Item(0, true);
                }
            }

            if (InventoryReset) { SelectedItemInPlayerSlotIsEmptyOrLocked = true; }
            return InventoryReset;
        }

        /// <summary>
        /// Rebuilds the row for the selected hero after refreshing unlock states. Party slots are
        /// filled while fewer than ActiveSlotsFull are built, then empty up to the last unlocked
        /// slot, then locked. With 2 of 4 slots unlocked and a party of [5, -1, …], the row is the
        /// hero, then full, empty and locked.
        /// </summary>
        public void SetUpPlayerIocnArray(Player localplayer, ref int SelectedPlayerID)
        {
            CharactersUnlockedCalculator.CheckUplockedCharacters(localplayer);

            SetUpNewHeroArray(localplayer, ref SelectedPlayerID, false, true);

            // Risky Tower hero mode: each unlocked hero gets the next row icon, the first at the
            // hero position and the rest at slot positions, and the normal hero and party build is
            // skipped.
            if (JustZoomedFromMap_ForRiskyTower_SelectGridIsHeroes)
            {
                int ActualCount = 0;
                for(int k = 0; k < localplayer.heroes.Length; k++)
                {
                    if(localplayer.heroes[k].IsUnlocked)
                    {
                        if(ActualCount < CharacterSelectIconsNOTGRID.Length)
                        {
                            if (ActualCount == 0)
                            {
                                CharacterSelectIconsNOTGRID[ActualCount] = new CharacterSelectIcon(GetPositionAndScaleForHeroArrayForLevelSelect(true, CharacterSelectIconsNOTGRID.Length - 1, ActualCount));
                            }
                            else
                            {
                                CharacterSelectIconsNOTGRID[ActualCount] = new CharacterSelectIcon(GetPositionAndScaleForHeroArrayForLevelSelect(false, CharacterSelectIconsNOTGRID.Length - 1, ActualCount));
                            }

                            CharacterSelectIconsNOTGRID[ActualCount].SetUpStatus(localplayer.heroes[k].DrawRect, CharacterSelectIconType.Hero, -1, SelectedPlayerID, true, localplayer.heroes[k].battledata.SecondaryColour, true);
                            CharacterSelectIconsNOTGRID[ActualCount].SetOverridePortraitRectangle(localplayer.heroes[k].Get10X10RectangleForPortraitSCreen());
                            CharacterSelectIconsNOTGRID[ActualCount].Selected = true;


                           
                        }
                        ActualCount++;

                    }

                }

                return;                
            }

            CharacterSelectIconsNOTGRID[0] = new CharacterSelectIcon(GetPositionAndScaleForHeroArrayForLevelSelect(true, NumberOfMonsterSlotsExcludingHero, 0));

            if (localplayer.heroes[SelectedPlayerID].IsUnlocked)
            {
                CharacterSelectIconsNOTGRID[0].SetUpStatus(localplayer.heroes[SelectedPlayerID].DrawRect, CharacterSelectIconType.Hero, -1, SelectedPlayerID, true, localplayer.heroes[SelectedPlayerID].battledata.SecondaryColour, true);
                CharacterSelectIconsNOTGRID[0].SetOverridePortraitRectangle(localplayer.heroes[SelectedPlayerID].Get10X10RectangleForPortraitSCreen());
            }
            else
            {
                CharacterSelectIconsNOTGRID[0].SetUpLockedInfo();
                CharacterSelectIconsNOTGRID[0].SetUpStatus(localplayer.heroes[SelectedPlayerID].DrawRect, CharacterSelectIconType.HeroLocked_Info, -1, SelectedPlayerID, false, localplayer.heroes[SelectedPlayerID].battledata.SecondaryColour, true);
                CharacterSelectIconsNOTGRID[0].SetOverridePortraitRectangle(localplayer.heroes[SelectedPlayerID].Get10X10RectangleForPortraitSCreen());
                CharacterSelectIcon.UnlockedTargetString = CharactersUnlockedCalculator.HeroObjectiveStrings[SelectedPlayerID];
                CharacterSelectIconsNOTGRID[0].SetUpProgressBarForLockedHero(0);
            }

            CharacterSelectIconsNOTGRID[0].Selected = true;


            int MonsterSlotsActivated = 0;
            for (int i = 1; i < CharacterSelectIconsNOTGRID.Length; i++)
            {

                if (MonsterSlotsActivated < ActiveSlotsFull && localplayer.heroes[SelectedPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i - 1] > -1)
                {
                    MonsterSlotsActivated++;
                    CharacterSelectIconsNOTGRID[i] = new CharacterSelectIcon(GetPositionAndScaleForHeroArrayForLevelSelect(false, NumberOfMonsterSlotsExcludingHero, i));
                    CharacterSelectIconsNOTGRID[i].SetUpStatus(localplayer.heroes[SelectedPlayerID].PetMonsters[localplayer.heroes[SelectedPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i - 1]].petmonster.DrawRect, CharacterSelectIconType.MonsterSlotActiveFull, localplayer.heroes[SelectedPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i - 1], i - 1, false, localplayer.heroes[SelectedPlayerID].PetMonsters[localplayer.heroes[SelectedPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i - 1]].petmonster.battledata.SecondaryColour, false);
                    CharacterSelectIconsNOTGRID[i].Selected = true;
                }
                else if (i < NumberOfMonsterSlotsExcludingHero + 1 - ActiveSlotsLocked)
                {
                    CharacterSelectIconsNOTGRID[i] = new CharacterSelectIcon(GetPositionAndScaleForHeroArrayForLevelSelect(false, NumberOfMonsterSlotsExcludingHero, i));
                    CharacterSelectIconsNOTGRID[i].SetUpStatus(CharacterSelectIcon.ExclaimRect, CharacterSelectIconType.MonsterSlotActiveEmpty, -1, 0, false, new Vector3(-1, -1, -1), false);

                    // An empty slot shows an exclamation mark when the screen is in its
                    // character-select customization mode and the hero has unassigned monsters.
                    if (customizationController.customizationMode == CustomizationMode.CharacterSelect)
                    {
                        localplayer.heroes[SelectedPlayerID].GetUnaasigneMonsterCount();
                        if (localplayer.heroes[SelectedPlayerID].UnnasignMonserCount > 0)
                        {
                            CharacterSelectIconsNOTGRID[i].ExclaimSelected = true;
                        }
                    }
                }
                else
                {
                    CharacterSelectIconsNOTGRID[i] = new CharacterSelectIcon(GetPositionAndScaleForHeroArrayForLevelSelect(false, NumberOfMonsterSlotsExcludingHero, i));
                    CharacterSelectIconsNOTGRID[i].SetUpStatus(Dice.PadlockRect, CharacterSelectIconType.MonsterSlotActiveLocked, -1, 0, false, new Vector3(-1, -1, -1), false);
                }
            }

        }
        /// <summary>
        /// Sizes the row and sets the slot counts. A locked hero gets only its info icon. An
        /// unlocked hero gets one icon per unlocked slot, plus one locked preview slot below the
        /// maximum when IncludeBonusLockedMonsterSlot is set. With includeBackUpMonsters, owned
        /// monsters outside the party are added too. In Risky Tower hero mode the size becomes the
        /// unlocked-hero count.
        /// </summary>
        public void SetUpNewHeroArray(Player localplayer, ref int SelectedPlayerID, bool includeBackUpMonsters, bool IncludeBonusLockedMonsterSlot)
        {
            ActiveSlotsLocked = 0;
            int SlotsForIcons = 0;
            if (!localplayer.heroes[SelectedPlayerID].IsUnlocked)
            {
                SlotsForIcons = 1; // As a locked hero's only monstercontroller is the info screen
            }
            else
            {
                SlotsForIcons = 1 + localplayer.heroes[SelectedPlayerID].MonsterSlotsUnlocked;

                NumberOfMonsterSlotsExcludingHero = localplayer.heroes[SelectedPlayerID].MonsterSlotsUnlocked;
                if (IncludeBonusLockedMonsterSlot && localplayer.heroes[SelectedPlayerID].MonsterSlotsUnlocked < localplayer.heroes[SelectedPlayerID].MaximimumMonsterSlots)
                {
                    SlotsForIcons++;
                    NumberOfMonsterSlotsExcludingHero++;
                    ActiveSlotsLocked = 1;
                }

                int CalculatedNumberOfPetMonstersActive = 0;
                for (int i = 0; i < localplayer.heroes[SelectedPlayerID].PetMonsters.Length; i++)
                {
                    if (localplayer.heroes[SelectedPlayerID].PetMonsters[i].MonsterID >= 0)
                    {
                        CalculatedNumberOfPetMonstersActive++;
                    }
                }

                ActiveSlotsFull = 0;
                // ActiveSlotsFull counts every assigned entry of the party array, not only those
                // within the unlocked slots.
                for (int i = 0; i < localplayer.heroes[SelectedPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                {
                    if (localplayer.heroes[SelectedPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[i] >= 0)
                    {
                        ActiveSlotsFull++;
                    }
                }
                if (includeBackUpMonsters)
                {
                    SlotsForIcons += CalculatedNumberOfPetMonstersActive;
                    SlotsForIcons -= ActiveSlotsFull;
                }
            }

            if (JustZoomedFromMap_ForRiskyTower_SelectGridIsHeroes)
            {
                if (WorldMap.ActiveAreainWorldMap == WorldMapZone.RiskyTower)
                {
                    SlotsForIcons = PVP_Mode.PVP_ELOSystem.GetHeroesUnlocked(localplayer);
                }
            }

            CharacterSelectIconsNOTGRID = new CharacterSelectIcon[SlotsForIcons];
        }


        /// <summary>
        /// Level-select layout: the hero sits at (70, 220) with scale 7. Slot i goes in row floor(i
        /// / 4) at x = 70 + (i - 4 * row) * 110, with rows 110 apart scaled by the screen ratio.
        /// Slot 3 gives (400, 220) and slot 4 starts the next row at x = 70; an index outside
        /// 1..TotalMonsterSlotsExcludingHero returns the zero vector.
        /// </summary>
        private Vector3 GetPositionAndScaleForHeroArrayForLevelSelect(bool ReturnHero, int TotalMonsterSlotsExcludingHero, int TheArrayIDToReturn)
        {
            Vector3 returnvec = Vector3.Zero;

            float heroy = 220f;
            float herox = 70f;
            float monsterspacing = 110f;
            float ysepperator = 110f * Game1.ScreenRatioUpwardsMultiplier.Y;
            int RowLimit = 4;

            if (ReturnHero)
            {
                returnvec = new Vector3(herox, heroy, 7f);
            }
            else
            {
                int j = 0;
                for (int i = 1; i < TotalMonsterSlotsExcludingHero + 1; i++)
                {
                    j = (int)(Math.Floor(i / (float)RowLimit));
                    if (i == TheArrayIDToReturn)
                    {
                        returnvec = new Vector3(herox + (i - j * RowLimit) * monsterspacing, heroy + j * ysepperator, 7f);
                    }
                }
            }
            return returnvec;
        }

        /// <summary>
        /// Hero-view layout: index 0 is centred at large scale. Other icons follow to its right at
        /// small scale, starting half the large hero's drawn width plus 35 from centre and spaced
        /// smallscale * 14 apart, placed lower by the large and small height-offset difference.
        /// </summary>
        private Vector3 GetPositionAndScaleForHeroArrayForHeroSelect(int TheArrayIDToReturn, Hero currenthero)
        {
            Vector3 returnvec = Vector3.Zero;

            float cyberscale = (Largescale) * currenthero.DrawRect.Width * 0.5f + 35; // 35

            if (TheArrayIDToReturn == 0)
            {
                returnvec = new Vector3(Game1.ReferenceScreenRes.X * 0.5f, YHeightForActiveCharacter + Largescale * 6f * Game1.ScreenRatioUpwardsMultiplier.Y, Largescale);
            }
            else
            {
                returnvec = new Vector3(new Vector2((Game1.ReferenceScreenRes.X * 0.5f) + cyberscale + smallscale * (TheArrayIDToReturn - 1) * 14, YHeightForActiveCharacter + Largescale * 6f * Game1.ScreenRatioUpwardsMultiplier.Y - smallscale * 6f * Game1.ScreenRatioUpwardsMultiplier.Y), smallscale);
            }

            return returnvec;
        }

        /// <summary>
        /// Same layout as the hero-view version, except index 0 sits at YHeightForActiveCharacter
        /// without the large height offset.
        /// </summary>
        private Vector3 GetPositionAndScaleForHeroArrayForMonsterSelect(int TheArrayIDToReturn, Hero currenthero)
        {
            Vector3 returnvec = Vector3.Zero;

            float cyberscale = (Largescale) * currenthero.DrawRect.Width * 0.5f + 35; // 35

            if (TheArrayIDToReturn == 0)
            {
                returnvec = new Vector3(Game1.ReferenceScreenRes.X * 0.5f, YHeightForActiveCharacter, Largescale);
            }
            else
            {
                returnvec = new Vector3(new Vector2((Game1.ReferenceScreenRes.X * 0.5f) + cyberscale + smallscale * (TheArrayIDToReturn - 1) * 14, YHeightForActiveCharacter + Largescale * 6f * Game1.ScreenRatioUpwardsMultiplier.Y - smallscale * 6f * Game1.ScreenRatioUpwardsMultiplier.Y), smallscale);
            }


            return returnvec;
        }
    }
}
