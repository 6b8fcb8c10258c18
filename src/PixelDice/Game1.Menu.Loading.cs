/*
 * Builds the menu screens that come after a world-map zone is chosen: the scrolling list of level
 * buttons, the hero customization panel, the dice pools used for swapping dice, the perks buttons
 * and the coin burst shown when money is spent. SetUpQuestButtons fills submenubuttons from
 * LevelUnlockingCalculator, then moves the buttons vertically, applies tutorial and lock rules,
 * and records unlock progress in LevelUnlocksPercentComplete. PressedCustomize resets the shared
 * customization state, including a pool of 200 Coins objects that SpawnMoneySpent later reuses.
 * SetUpUnlockableDiceList must run before SetUpCustomizableDiceList, which it calls at its end,
 * because the second one only flags entries in the array the first one builds.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PixelDice
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Appends one FramedButton per available level to submenubuttons, so the list is expected
        /// to be empty or already cleared when this is called. It also sets ScrollerActive and
        /// clears DailyDungeon.DailyDungeonActive; the daily dungeon branch in the loop may set
        /// that flag again.
        /// </summary>
        public void SetUpQuestButtons()
        {
            this.ScrollerActive = true;
            DailyDungeon.DailyDungeonActive = false;
            int LevelsAvailable = 0;
            int CurrenntestLevelAvailable = 0;

            // The calculator returns how many buttons to show and, through the out value, how many
            // of the last buttons are still out of reach. The loop below uses both to choose which
            // button flashes and which are disabled.
            LevelsAvailable = LevelUnlockingCalculator.GetLevelButtonsCountForWorldMapZone(WorldMap.ActiveAreainWorldMap, out CurrenntestLevelAvailable, this.localplayer);

            // In the death-message tutorial or the items tutorial, only the first level is offered
            // and none count as out of reach.
            if (Game1.tutorialmode == ActiveTutorialMode.Menu_PlayerDeadMessage1 || TutoialForItemsActive) { LevelsAvailable = 1; CurrenntestLevelAvailable = 0; }

            bool DoesThisZoneHaveANewLevel = LevelUnlockingCalculator.DoesThisZoneHaveANewLevel(false, WorldMap.ActiveAreainWorldMap, this.localplayer);

            for (int i = 0; i < LevelsAvailable; i++)
            {
                // Buttons are stacked down the right side of the screen. With a multiplier of 1,
                // button i sits at 0.2 + 0.14*i of the reference height, so index 2 lands at 0.48
                // of the height. Its level index is i + 1.
                FramedButton levelselect = new FramedButton(ButtonResult.StartLevel, new Vector2(Game1.ReferenceScreenRes.X * 0.74f, Game1.ReferenceScreenRes.Y * 0.2f + Game1.ReferenceScreenRes.Y * (0.14f * i * Game1.ScreenRatioUpwardsMultiplier.Y)), false, 0, 1f, true, i + 1, false, true, false, true, localplayer);

                levelselect.SetButtonText(false, Game1.GetLevelName(i), "");
                levelselect.DrawRect = new Rectangle(264, 992, 72, 16);
                levelselect.SetDrawOriginToCentre();

                levelselect.scale = 6;
                levelselect.ButtonText.scale = 4;

                levelselect.EaseInSpeed = 0.9f;
                levelselect.EaseOutSpeed = 0.8f;

                levelselect.CanClick = true;

                // During the death-message tutorial, each button gets the same tutorial label and
                // is forced enabled.
                if (Game1.tutorialmode == ActiveTutorialMode.Menu_PlayerDeadMessage1) { levelselect.ButtonName = SEngine.Localization.Localization.GetText(1227); levelselect.enabled = true; }



                // The newest reachable level is the button just before the out-of-reach ones. For
                // example, with 5 buttons and 2 out of reach, index 2 flashes gold when the zone
                // has a new level, and indices 3 and 4 are disabled. When there is no new level,
                // index 2 stays a plain button.
                if ((i == LevelsAvailable - 1 - CurrenntestLevelAvailable) && DoesThisZoneHaveANewLevel)
                {
                    levelselect.FlashingText = true;
                    levelselect.GoldenFlashingText = true;
                    // The text is set again after the flashing flags are switched on, presumably
                    // so the text picks up the golden style.
                    levelselect.SetButtonText(false, Game1.GetLevelName(i), "");
                }
                else if (i >= LevelsAvailable - CurrenntestLevelAvailable)
                {
                    levelselect.SetDisabled();
                }


                // In the daily dungeon zone each button is either relabelled and enabled, or marks
                // the daily dungeon as active, depending on the debug flag.
                if (WorldMap.ActiveAreainWorldMap == WorldMapZone.DailyDungeon)
                {
                    if (DebugFlags.HaveNewLevelsForDailyDungeon)
                    {
                        levelselect.ButtonName = "Its a new level";
                        levelselect.enabled = true;
                    }
                    else
                    {
                        DailyDungeon.DailyDungeonActive = true;
                    }

                }

                this.submenubuttons.Add(
                levelselect);
            }

            // The scroll window starts at mid-width, 20 units from the top, and covers 0.77 of the
            // reference height.
            submenuscroller.SetNewScrollWindow(new Rectangle((int)(Game1.ReferenceScreenRes.X * 0.5f), 20, (int)Game1.ReferenceScreenRes.X, (int)(Game1.ReferenceScreenRes.Y * 0.77f)));

            LerpSubMenuOffScreen(false, false, true, false);

            // When a special-locked button is found, each button after it in the list is disabled
            // with the locked text. The locked button itself is not touched, because the flag is
            // set only after the check.
            bool thisoneisdisabled = false;
            foreach (FramedButton b in this.submenubuttons)
            {
                if (thisoneisdisabled) { b.SetDisabled(true, SEngine.Localization.Localization.GetText(1489)); }

                if (b.buttonresult == ButtonResult.StartLevel_SpecialLocked) { thisoneisdisabled = true; }
            }


            //Get distance from top
            int buttoncountsofar = -1;
            // retrieved_top ends as the Y target of the last enabled button. The 280 margin limits
            // how far the list may be pulled down.
            float retrieved_top = 0;
            float retrieved_height = 280f;
            foreach (FramedButton b in this.submenubuttons)
            {
                if (b.enabled)
                {
                    buttoncountsofar++;
                    retrieved_top = b.ActiveTargetLocation.Y;
                }
            }

            // When the shift below is applied, it equals retrieved_top minus half the screen
            // height, so the last enabled button is moved to the vertical centre. With a height of
            // 720 and a last enabled button at Y 500, the list moves up 140. With that button at
            // 200, the value is 120, so the list moves down 160. With that button at 50, the value
            // is -30 and nothing moves.
            float distancefromdrop = retrieved_top - Game1.ReferenceScreenRes.Y * 0.5f;

            distancefromdrop += retrieved_height;

            // If no button is enabled, retrieved_top stays 0. The list is then shifted only when
            // half the reference height is less than 280.
            if (distancefromdrop > 0)
            {
                foreach (FramedButton b in this.submenubuttons)
                {
                    b.ActiveTargetLocation.Y -= (distancefromdrop - retrieved_height);
                }
            }

            // The hero-selection tutorial disables every level button so that the player cannot
            // leave the tutorial flow.
            if (Game1.tutorialmode == ActiveTutorialMode.Menu_SelectHeroes)
            {
                foreach (FramedButton f in this.submenubuttons) //Disable all buttons
                {
                    f.SetDisabled();
                }
            }
            else if (Player.CompletedLevelsPerArea[0] == 1)
            {
                bool UnlockedAlready = true;
                foreach (FramedButton b in this.submenubuttons)
                {
                    if (UnlockedAlready)
                    {
                        UnlockedAlready = false;
                        b.SetDisabled();
                        b.SetButtonText(false, SEngine.Localization.Localization.GetText(1489), "");
                    }
                }
            }

            SetUpCrownArray();

            int indexx = 0;
            // The array has one slot per button, but it is filled only for special-locked buttons,
            // in the order they appear. If button 3 is the only locked one, its percentage goes
            // into slot 0, not slot 3.
            this.LevelUnlocksPercentComplete = new float[submenubuttons.Count];
            foreach (FramedButton b in this.submenubuttons)
            {
                if (b.buttonresult == ButtonResult.StartLevel_SpecialLocked)
                {

                    float PercentComplete;
                    string ButtonNameText;
                    ButtonResult buttonresult;
                    LevelUnlockingCalculator.CheckSpecialSpecialLevelLockedRequirements(b.LevelIndex, this.localplayer, out PercentComplete, out ButtonNameText, out buttonresult);
                    this.LevelUnlocksPercentComplete[indexx] = PercentComplete;


                    indexx++;
                }

                // Every disabled button, whether disabled by a rule above or by SetDisabled in the
                // loop, gets its caption from the unlock requirements for its LevelIndex. This
                // replaces texts set earlier, such as the locked label.
                if (b.enabled == false)
                {

                    float PercentComplete;
                    string ButtonNameText = "";
                    ButtonResult buttonresult;
                    LevelUnlockingCalculator.CheckSpecialSpecialLevelLockedRequirements(b.LevelIndex, this.localplayer, out PercentComplete, out ButtonNameText, out buttonresult);
                    b.ButtonName = ButtonNameText;

                }

            }


            // With fewer than 4 buttons the list is not scrolled.
            if (this.submenubuttons.Count < 4) { this.submenuscroller.LockScroller(); }
        }

        /// <summary>
        /// Looks up the name for the zone currently active on the world map.
        /// </summary>
        internal static string GetLevelName(int Index)
        {
            return GetLevelName(Index,WorldMap.ActiveAreainWorldMap);
        }
        /// <summary>
        /// Returns "NULL" when the zone or index has no entry. Indices 0 to 9 are mapped for the
        /// listed zones, and only 0 and 1 for RiskyTower. The daily dungeon ignores the index and
        /// always returns the current dungeon name.
        /// </summary>
        internal static string GetLevelName(int Index, WorldMapZone mapzone)
        {
            string LevelName = "NULL";
            if (mapzone == WorldMapZone.DailyDungeon)
            {
                LevelName = DailyDungeonStringConverter.DungeonName;
            }
            else if (mapzone == WorldMapZone.NearbyVillage)
            {
                if (Index == 0) { LevelName = SEngine.Localization.Localization.GetText(1093); }
                if (Index == 1) { LevelName = SEngine.Localization.Localization.GetText(1094); }
                if (Index == 2) { LevelName = SEngine.Localization.Localization.GetText(1095); }
                if (Index == 3) { LevelName = SEngine.Localization.Localization.GetText(1096); }
                if (Index == 4) { LevelName = SEngine.Localization.Localization.GetText(1097); }
                if (Index == 5) { LevelName = SEngine.Localization.Localization.GetText(1098); }
                if (Index == 6) { LevelName = SEngine.Localization.Localization.GetText(1099); }
                if (Index == 7) { LevelName = SEngine.Localization.Localization.GetText(1100); }
                if (Index == 8) { LevelName = SEngine.Localization.Localization.GetText(1101); }
                if (Index == 9) { LevelName = SEngine.Localization.Localization.GetText(1102); }
            }
            else if (mapzone == WorldMapZone.ValleyofTombs)
            {
                if (Index == 0) { LevelName = SEngine.Localization.Localization.GetText(1103); }
                if (Index == 1) { LevelName = SEngine.Localization.Localization.GetText(1104); }
                if (Index == 2) { LevelName = SEngine.Localization.Localization.GetText(1105); }
                if (Index == 3) { LevelName = SEngine.Localization.Localization.GetText(1106); }
                if (Index == 4) { LevelName = SEngine.Localization.Localization.GetText(1107); }
                if (Index == 5) { LevelName = SEngine.Localization.Localization.GetText(1108); }
                if (Index == 6) { LevelName = SEngine.Localization.Localization.GetText(1109); }
                if (Index == 7) { LevelName = SEngine.Localization.Localization.GetText(1110); }
                if (Index == 8) { LevelName = SEngine.Localization.Localization.GetText(1111); }
                if (Index == 9) { LevelName = SEngine.Localization.Localization.GetText(1112); }
            }
            else if (mapzone == WorldMapZone.CavesofHotFire)
            {
                if (Index == 0) { LevelName = SEngine.Localization.Localization.GetText(1113); }
                if (Index == 1) { LevelName = SEngine.Localization.Localization.GetText(1114); }
                if (Index == 2) { LevelName = SEngine.Localization.Localization.GetText(1115); }
                if (Index == 3) { LevelName = SEngine.Localization.Localization.GetText(1116); }
                if (Index == 4) { LevelName = SEngine.Localization.Localization.GetText(1117); }
                if (Index == 5) { LevelName = SEngine.Localization.Localization.GetText(1118); }
                if (Index == 6) { LevelName = SEngine.Localization.Localization.GetText(1119); }
                if (Index == 7) { LevelName = SEngine.Localization.Localization.GetText(1120); }
                if (Index == 8) { LevelName = SEngine.Localization.Localization.GetText(1121); }
                if (Index == 9) { LevelName = SEngine.Localization.Localization.GetText(1122); }
            }
            else if (mapzone == WorldMapZone.ForestofTrees)
            {
                if (Index == 0) { LevelName = SEngine.Localization.Localization.GetText(1123); }
                if (Index == 1) { LevelName = SEngine.Localization.Localization.GetText(1124); }
                if (Index == 2) { LevelName = SEngine.Localization.Localization.GetText(1125); }
                if (Index == 3) { LevelName = SEngine.Localization.Localization.GetText(1126); }
                if (Index == 4) { LevelName = SEngine.Localization.Localization.GetText(1127); }
                if (Index == 5) { LevelName = SEngine.Localization.Localization.GetText(1128); }
                if (Index == 6) { LevelName = SEngine.Localization.Localization.GetText(1129); }
                if (Index == 7) { LevelName = SEngine.Localization.Localization.GetText(1130); }
                if (Index == 8) { LevelName = SEngine.Localization.Localization.GetText(1131); }
                if (Index == 9) { LevelName = SEngine.Localization.Localization.GetText(1132); }
            }
            else if (mapzone == WorldMapZone.Lake)
            {
                if (Index == 0) { LevelName = SEngine.Localization.Localization.GetText(1133); }
                if (Index == 1) { LevelName = SEngine.Localization.Localization.GetText(1134); }
                if (Index == 2) { LevelName = SEngine.Localization.Localization.GetText(1135); }
                if (Index == 3) { LevelName = SEngine.Localization.Localization.GetText(1136); }
                if (Index == 4) { LevelName = SEngine.Localization.Localization.GetText(1137); }
                if (Index == 5) { LevelName = SEngine.Localization.Localization.GetText(1138); }
                if (Index == 6) { LevelName = SEngine.Localization.Localization.GetText(1139); }
                if (Index == 7) { LevelName = SEngine.Localization.Localization.GetText(1140); }
                if (Index == 8) { LevelName = SEngine.Localization.Localization.GetText(1141); }
                if (Index == 9) { LevelName = SEngine.Localization.Localization.GetText(1142); }
            }
            else if (mapzone == WorldMapZone.RiskyTower)
            {
                if (Index == 0) { LevelName = SEngine.Localization.Localization.GetText(1528); }
                // The second RiskyTower entry appends the player's current flag position to the
                // localized text.
                if (Index == 1) { LevelName = SEngine.Localization.Localization.GetText(2075) + Player.RiskyTowerFlagPosition; }
            }
            return LevelName;
        }

        /// <summary>
        /// Builds level buttons from the player's CurentlyAvailableLevels array instead of the
        /// unlocking calculator. It places them closer together (0.1 of the height apart) and draws
        /// them smaller than SetUpQuestButtons does.
        /// </summary>
        public void OLDMETHOD()
        {
            this.ScrollerActive = true;
            int LevelsAvailable = 0;
            // Only entries above -1 are counted. The loop below then reads indices 0 to count-1,
            // so the valid entries are expected to come first in the array.
            for (int j = 0; j < this.localplayer.CurentlyAvailableLevels.Length; j++)
            {
                if (this.localplayer.CurentlyAvailableLevels[j] > -1) { LevelsAvailable++; }//New System
            }

            if (Game1.tutorialmode == ActiveTutorialMode.Menu_PlayerDeadMessage1 || TutoialForItemsActive) { LevelsAvailable = 1; }

            for (int i = 0; i < LevelsAvailable; i++)
            {
                FramedButton levelselect = new FramedButton(ButtonResult.StartLevel, new Vector2(Game1.ReferenceScreenRes.X * 0.75f, Game1.ReferenceScreenRes.Y * 0.2f + Game1.ReferenceScreenRes.Y * (0.1f * i * Game1.ScreenRatioUpwardsMultiplier.Y)), false, 0, 1f, true, this.localplayer.CurentlyAvailableLevels[i], false, true, false, true, localplayer);
                levelselect.GetButtonString(this.localplayer);
                levelselect.DrawRect = new Rectangle(264, 992, 72, 16);
                levelselect.SetDrawOriginToCentre();

                levelselect.scale = 4;
                levelselect.ButtonText.scale = 3;

                levelselect.EaseInSpeed = 0.9f;
                levelselect.EaseOutSpeed = 0.8f;

                levelselect.CanClick = true;

                if (Game1.tutorialmode == ActiveTutorialMode.Menu_PlayerDeadMessage1) { levelselect.ButtonName = SEngine.Localization.Localization.GetText(1227); levelselect.enabled = true; }

                this.submenubuttons.Add(
                levelselect);
            }

            submenuscroller.SetNewScrollWindow(new Rectangle((int)(Game1.ReferenceScreenRes.X * 0.5f), 20, (int)Game1.ReferenceScreenRes.X, (int)(Game1.ReferenceScreenRes.Y * 0.77f)));

            LerpSubMenuOffScreen(false, false, true, false);

            bool thisoneisdisabled = false;
            foreach (FramedButton b in this.submenubuttons)
            {
                if (thisoneisdisabled) { b.SetDisabled(true, SEngine.Localization.Localization.GetText(1489)); }

                // Unlike SetUpQuestButtons, a gate-unlocked special button also disables the
                // buttons after it.
                if (b.buttonresult == ButtonResult.StartLevel_SpecialLocked || b.buttonresult == ButtonResult.StartLevel_Special_GateUnlocked) { thisoneisdisabled = true; }
            }
            this.SetUpCrownArray();
        }


        /// <summary>
        /// Switches the menu into hero customization for HeroIndex. It rebuilds the helper sprites,
        /// the coin pool, the hero's dice, the monster slots and the upgrade buttons, then sets the
        /// customization HUD.
        /// </summary>
        public void PressedCustomize(int HeroIndex)
        {
            this.HeroCustomizationActive = true;
            this.HeroSelectedAndTransitionComplete = true;

            // Setting the offset and its target together makes the dice HUD jump straight to the
            // zero offset.
            this.DiceHudTargetOffset = Vector2.Zero;
            this.DiceHudOffset = this.DiceHudTargetOffset;

            HeroSelectedForCustomizationRatherThanMonster = true;

            monstercustomizationControler = new MonsterCustomizationController[2];
            monstercustomizationControler[0] = new MonsterCustomizationController();
            monstercustomizationControler[1] = new MonsterCustomizationController();
            LerpSubMenuOffScreen(false, true, false, false);

            GameobjectsForTextAlpha = new GameObject[3];
            GameobjectsForTextAlpha[0] = new GameObject();
            GameobjectsForTextAlpha[1] = new GameObject();
            GameobjectsForTextAlpha[2] = new GameObject();

            BlandCharacter = new GameObject();
            BlandCharacter.DrawtoRectangle = true;
            BlandCharacter.SetAllColours(1f, 1f, 1f);
            BlandCharacter.DrawRect = new Rectangle(387 + 261, 990, 18, 18);
            BlandCharacter.scale = 4;

            this.BlandCharacter.vLocation = new Vector2(607, 530);
            BlandCharacter.SetDrawOriginToCentre();

            this.MiniDiceFrame = new GameObject();
            this.MiniDiceFrame.DrawtoRectangle = true;
            this.MiniDiceFrame.SetAllColours(0, 0, 0);
            this.MiniDiceFrame.DrawRect = new Rectangle(71, 203, 39, 39);
            this.MiniDiceFrame.scale = 2;

            this.MiniDiceFrame.SetDrawOriginToCentre();

            this.MiniDiceSwapTextBox = new GameObject();
            this.MiniDiceSwapTextBox.DrawtoRectangle = true;
            this.MiniDiceSwapTextBox.SetAllColours(0, 0, 0);
            this.MiniDiceSwapTextBox.DrawRect = new Rectangle(41, 384, 251, 55);
            this.MiniDiceSwapTextBox.scale = 2;

            this.MiniDiceSwapTextBox.SetDrawOriginToCentre();
            // The text box origin is placed past its own right edge by the frame's half width, so
            // the box is drawn to the left of the mini dice frame. This reads
            // MiniDiceFrame.DrawOrigin, so the frame has to be centred first, as it is above.
            this.MiniDiceSwapTextBox.DrawOrigin.X = this.MiniDiceSwapTextBox.DrawRect.Width + this.MiniDiceFrame.DrawOrigin.X;
            this.MiniDiceSwapTextBox.DrawOrigin.Y = 20;

            this.coins = new List<Coins>();
            // This pool of 200 coins is the whole supply for SpawnMoneySpent. Spends larger than
            // the pool can show are cut short once every coin has been used.
            for (int i2 = 0; i2 < 200; i2++) { Coins c = new Coins(400); this.coins.Add(c); }

            this.HeroLocationandScaleLerpTimer = 0;

            int PrevHeroIndex = -1;

            // If more than one hero is marked as selected, the last one wins.
            for (int S = 0; S < localplayer.heroes.Length; S++)
            {
                if (localplayer.heroes[S].Selected) { PrevHeroIndex = S; }
            }

            // Exactly one hero, HeroIndex, ends up selected. Its selection alpha is reset to 1
            // only when the selection actually changes.
            for (int i = 0; i < localplayer.heroes.Length; i++)
            {
                localplayer.heroes[i].Selected = false;

                if (i == HeroIndex)
                {
                    if (i != PrevHeroIndex) { localplayer.heroes[i].MenuSelectionAlpha = 1; }

                    SetMenuHero_ScaleAndOffset(false, true, UpgradeBtnResult.none, false, i, true);
                    this.localplayer.heroes[i].Selected = true;

                    // The converted list always has 4 entries. Missing slots are padded with
                    // Locked, and any active dice beyond the fourth are dropped.
                    DiceType[] Converted = new DiceType[4];
                    for (int j = 0; j < Converted.Length; j++)
                    {
                        if (j < this.localplayer.heroes[i].battledata.ActiveDiceList.Length)
                        {
                            Converted[j] = this.localplayer.heroes[i].battledata.ActiveDiceList[j];
                        }
                        else
                        {
                            Converted[j] = DiceType.Locked;
                        }

                    }
                    CreateDiceForGameandMenu(Converted, 1, 6, true, ref this.Gamedice, Game1.Rnd, this.localplayer.heroes[i].battledata.ElementType);
                    // Gamedice is then rebuilt with one die per entry of the active list, so its
                    // length follows the hero's real dice count, not the padded 4. Each die is
                    // raised by the customization HUD offset.
                    this.Gamedice = new Dice[this.localplayer.heroes[i].battledata.ActiveDiceList.Length];

                    for (int j = 0; j < this.Gamedice.Length; j++)
                    {
                        this.Gamedice[j] = new Dice(Rnd, 1, 6, this.localplayer.heroes[i].battledata.ActiveDiceList[j], this.localplayer.heroes[i].battledata.ElementType);
                        this.Gamedice[j].vLocation.Y -= this.HeroCustomizationDiceHudOffset;
                    }

                    // The slot count and the unlocked count are read from the hero at the
                    // SelectedLocalPlayerID field, not from HeroIndex.
                    this.menumonsterslots = new Menu_MonsterSlots[this.localplayer.heroes[SelectedLocalPlayerID].MaximimumMonsterSlots];
                    for (int j = 0; j < this.menumonsterslots.Length; j++)
                    {
                        this.menumonsterslots[j] = new Menu_MonsterSlots(this.menumonsterslots.Length, j, this.localplayer.heroes[SelectedLocalPlayerID].MonsterSlotsUnlocked);
                    }


                    // The items tutorial gets a single Items button. Otherwise there are four
                    // buttons; the two health buttons start at negative X, outside the left edge
                    // of the reference screen.
                    if (TutoialForItemsActive)
                    {
                        this.upgradebuttons = new UpgradeButton[1];
                        this.upgradebuttons[0] = new UpgradeButton(new Vector2(488, 535), UpgradeBtnResult.Items, false, true, this.localplayer);
                        this.upgradebuttons[0].VectorScale = new Vector2(100, 100);
                    }
                    else
                    {
                        this.upgradebuttons = new UpgradeButton[4];
                        this.upgradebuttons[0] = new UpgradeButton(new Vector2(-(Game1.ReferenceScreenRes.X * 0.5f), 177), UpgradeBtnResult.UpgradeHealth, true, false, this.localplayer);
                        this.upgradebuttons[0].VectorScale = new Vector2(230, 50);

                        this.upgradebuttons[1] = new UpgradeButton(new Vector2(606, 535), UpgradeBtnResult.CustomizeAppearence, false, true, this.localplayer);
                        this.upgradebuttons[1].VectorScale = new Vector2(100, 100);

                        this.upgradebuttons[2] = new UpgradeButton(new Vector2(488, 535), UpgradeBtnResult.Items, false, true, this.localplayer);
                        this.upgradebuttons[2].VectorScale = new Vector2(100, 100);

                        this.upgradebuttons[3] = new UpgradeButton(new Vector2(-Game1.ReferenceScreenRes.X * (1.24f), 182), UpgradeBtnResult.SpendMoneyOnHealth, true, false, this.localplayer);
                        this.upgradebuttons[3].VectorScale = new Vector2(200, 50);
                    }
                }
            }

            this.SetCustomizationHUD(true,false,false);
            //Hud Clr Animate:
            this.DiceRollingHUD.SetDiceRollingHUDClr(true, true);

        }

        /// <summary>
        /// Marks which pool dice are already in use. For each active die past the locked ones, the
        /// first pool die of the same type that is not yet marked gets flagged. Example: active
        /// dice [A (locked), B, B] with one locked die and pool [B, B, B] flags pool entries 0 and
        /// 1 and leaves entry 2 free.
        /// </summary>
        public void SetUpCustomizableDiceList()
        {

            // Every flag is cleared first, so calling this again after the active list changes
            // gives a fresh result.
            for (int i = 0; i < this.CustomDiceListForSelectedCharacter.Length; i++)
            {
                this.CustomDiceListForSelectedCharacter[i].AlreadyAssignedToActiveDiceList = false;
            }

            if (HeroSelectedForCustomizationRatherThanMonster)
            {
                for (int i = 0; i < this.localplayer.heroes[this.SelectedLocalPlayerID].battledata.ActiveDiceList.Length; i++)
                {
                    if (i >= this.localplayer.heroes[this.SelectedLocalPlayerID].battledata.NumberOfDiceLockedToCharacter)
                    {
                        bool UniqueFoundAlready = false;
                        for (int J = 0; J < this.CustomDiceListForSelectedCharacter.Length; J++)
                        {
                            // UniqueFoundAlready limits each active die to one pool entry, so
                            // duplicate types use up separate pool dice.
                            if (UniqueFoundAlready == false && this.localplayer.heroes[this.SelectedLocalPlayerID].battledata.ActiveDiceList[i] == this.CustomDiceListForSelectedCharacter[J].dicetype && this.CustomDiceListForSelectedCharacter[J].AlreadyAssignedToActiveDiceList == false)
                            {
                                UniqueFoundAlready = true;
                                this.CustomDiceListForSelectedCharacter[J].AlreadyAssignedToActiveDiceList = true;
                            }
                        }
                    }
                }
            }
            else
            {
                // The pet branch chooses the monster through
                // CharacterSelect.SelectedPetMonsterControllerID and always reads the hero from
                // the SelectedLocalPlayerID field.
                for (int i = 0; i < this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.ActiveDiceList.Length; i++)
                {
                    if (i >= this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.NumberOfDiceLockedToCharacter)
                    {
                        bool UniqueFoundAlready = false;
                        for (int J = 0; J < this.CustomDiceListForSelectedCharacter.Length; J++)
                        {
                            if (UniqueFoundAlready == false && this.localplayer.heroes[this.SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.ActiveDiceList[i] == this.CustomDiceListForSelectedCharacter[J].dicetype && this.CustomDiceListForSelectedCharacter[J].AlreadyAssignedToActiveDiceList == false)
                            {
                                UniqueFoundAlready = true;
                                this.CustomDiceListForSelectedCharacter[J].AlreadyAssignedToActiveDiceList = true;
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Rebuilds CustomDiceListForSelectedCharacter from the backup dice types of either the
        /// hero or the pet monster marked for swap. It lays the dice out in a grid, then flags the
        /// ones already in use.
        /// </summary>
        public void SetUpUnlockableDiceList(int SelectedLocalPlayerID)
        {

            if (HeroSelectedForCustomizationRatherThanMonster)
            {
                this.CustomDiceListForSelectedCharacter = new Dice[this.localplayer.heroes[SelectedLocalPlayerID].battledata.AvalableBackUpDiceTypesList.Length];
                int Ycounter = 0;
                int Xcounter = 0;
                // The grid has 5 columns spaced 75 apart. Die 7 lands in column 2, row 1, at an X
                // offset of 150 and a Y offset of 75 from the grid start, which is left of the
                // visible screen.
                int XcounterMAX = 5;
                for (int i = 0; i < this.CustomDiceListForSelectedCharacter.Length; i++)
                {
                    this.CustomDiceListForSelectedCharacter[i] = new Dice(Rnd, 1, 6, this.localplayer.heroes[SelectedLocalPlayerID].battledata.AvalableBackUpDiceTypesList[i], this.localplayer.heroes[SelectedLocalPlayerID].battledata.ElementType);
                    this.CustomDiceListForSelectedCharacter[i].vLocation = new Vector2(Game1.ReferenceScreenRes.X * -1.4598f + 75 * Xcounter, Game1.ReferenceScreenRes.Y * 0.26f + 75 * Ycounter);
                    this.CustomDiceListForSelectedCharacter[i].scale = 2;
                    Xcounter++;
                    if (Xcounter == XcounterMAX)
                    {
                        Xcounter = 0;
                        Ycounter++;
                    }
                }
            }
            else
            {
                // Uses the last pet monster with SelectedForSwap set.
                int PetMonsterIndex = 60000;
                for (int i = 0; i < this.localplayer.heroes[SelectedLocalPlayerID].PetMonsters.Length; i++)
                {
                    if (this.localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].SelectedForSwap) { PetMonsterIndex = i; }
                }

                int Count = this.localplayer.heroes[SelectedLocalPlayerID].PetMonsters[PetMonsterIndex].petmonster.battledata.AvalableBackUpDiceTypesList.Length;
                this.CustomDiceListForSelectedCharacter = new Dice[Count];

                int Ycounter = 0;
                int Xcounter = 0;
                int XcounterMAX = 5;
                for (int i = 0; i < Count; i++)
                {
                    this.CustomDiceListForSelectedCharacter[i] = new Dice(Rnd, 1, 6, this.localplayer.heroes[SelectedLocalPlayerID].PetMonsters[PetMonsterIndex].petmonster.battledata.AvalableBackUpDiceTypesList[i], this.localplayer.heroes[SelectedLocalPlayerID].PetMonsters[PetMonsterIndex].petmonster.battledata.ElementType);
                    this.CustomDiceListForSelectedCharacter[i].vLocation = new Vector2( Game1.ReferenceScreenRes.X * -1.4598f + 75 * Xcounter, Game1.ReferenceScreenRes.Y * 0.26f + 75 * Ycounter);
                    this.CustomDiceListForSelectedCharacter[i].scale = 2;
                    Xcounter++;
                    if (Xcounter == XcounterMAX)
                    {
                        Xcounter = 0;
                        Ycounter++;
                    }
                }
            }
            // SetUpCustomizableDiceList reads the SelectedLocalPlayerID field, not this method's
            // parameter of the same name.
            SetUpCustomizableDiceList();

        }

        /// <summary>
        /// Only ConfirmSwitchMonster is handled; any other result leaves PerksButtons unchanged.
        /// The array must already exist with at least 4 slots.
        /// </summary>
        public void SetNewPerksButtons(ButtonResult btnResult, bool setalphatozero)
        {
            if (btnResult == ButtonResult.ConfirmSwitchMonster)
            {
                this.PerksButtons[3] = new FramedButton(ButtonResult.ConfirmSwitchMonster, new Vector2(-Game1.ReferenceScreenRes.X * 2.0f + Game1.ReferenceScreenRes.X * 0.117f, Game1.ReferenceScreenRes.Y * 0.49f), true, 0, 0.9f, false, 0, true, false, false, true, localplayer);
                this.PerksButtons[3].SetToAlternateButtonSize(0);
                this.PerksButtons[3].SetAllColours(0.1f, 0.4f, 0.2f);
                this.PerksButtons[3].ButtonText.scale *= 0.8f;
                if (setalphatozero)
                {
                    this.PerksButtons[3].SetAlpha(false, 0.3f, 0f,1f);
                }
            }

        }
        /// <summary>
        /// Fills all five perks buttons. Slot 3 is built by SetNewPerksButtons, so it has to be set
        /// before the styling loops, which touch every slot.
        /// </summary>
        public void SetUpHeroCustomization()
        {
            this.PerksButtons = new FramedButton[5];
            this.PerksButtons[0] = new FramedButton(ButtonResult.GoBackFromCustomzeCharacter, new Vector2(-68f, Game1.ReferenceScreenRes.Y * 0.48f), true, 0, 0.9f, false, 0, true, false, false, true, localplayer);
            this.PerksButtons[1] = new FramedButton(ButtonResult.OK_FromDiceCustomization, new Vector2(-Game1.ReferenceScreenRes.X - 68f, Game1.ReferenceScreenRes.Y * 0.47f), true, 0, 0.9f, false, 0, true, false, false, true, localplayer);
            this.SetNewPerksButtons(ButtonResult.ConfirmSwitchMonster, false);
            this.PerksButtons[2] = new FramedButton(ButtonResult.OK_FromAddHealth, new Vector2(-Game1.ReferenceScreenRes.X - 68f, Game1.ReferenceScreenRes.Y * 0.74f), true, 0, 0.9f, false, 0, true, false, false, true, localplayer);
            this.PerksButtons[4] =  new FramedButton(ButtonResult.CancelSwitchMonster, new Vector2(-Game1.ReferenceScreenRes.X * 1.0f - Game1.ReferenceScreenRes.X * 0.117f, Game1.ReferenceScreenRes.Y * 0.49f), true, 0, 0.9f, false, 0, true, false, false, true, localplayer);

            // Slot 3 is styled a second time here, on top of the styling SetNewPerksButtons
            // already applied. Its text scale is therefore multiplied by 0.8 twice, ending at 0.64
            // of its starting value.
            for (int i = 0; i < this.PerksButtons.Length; i++)
            {
                PerksButtons[i].SetToAlternateButtonSize(0);
            }
            for (int i = 0; i < this.PerksButtons.Length; i++)
            {
                PerksButtons[i].SetAllColours(0.1f, 0.4f, 0.2f);
                PerksButtons[i].ButtonText.scale *= 0.8f;
            }
        }

        /// <summary>
        /// Picks a coin size from the amount still to show: type 0 is worth 1, type 1 is worth 10
        /// and type 2 is worth 25 in SpawnMoneySpent. A type is only chosen when the remaining
        /// amount covers its value, so the remaining amount never drops below zero.
        /// </summary>
        public int GetCoinType(int CoinsRemaining)
        {
            int CoinType = 0;
            if (CoinsRemaining >= 50)
            {
                // Next(0, 7) gives 0 to 6. That means a 1-in-7 chance of type 2, 3 in 7 of type 1,
                // and 3 in 7 of type 0.
                int dice = Game1.Rnd.Next(0, 7);
                if (dice == 0) { CoinType = 2; }
                else if (dice <= 3) { CoinType = 1; }
            }
            else if (CoinsRemaining >= 10)
            {
                // Between 10 and 49 remaining, there is a 1-in-5 chance of type 1; otherwise type
                // 0. Below 10, type 0 is always used.
                int dice = Game1.Rnd.Next(0, 5);
                if (dice == 0) { CoinType = 1; }
            }

            return CoinType;
        }
        /// <summary>
        /// Walks the coin pool and spawns coins at Location until Number is used up or the pool
        /// runs out. The last argument picks where the coins fall: 0 is the screen height, 1 is 0.6
        /// of it, 2 is 400, and any other value is 1.5 times the height, with slower vertical
        /// speed.
        /// </summary>
        public void SpawnMoneySpent(Vector2 Location, int Number, int Target_ScreenBase_FrameBase_DiceHUDTop_BeyondTheBottom)
        {
            int NumberRemaining = Number;
            foreach (Coins c in this.coins)
            {
                if (NumberRemaining > 0)
                {
                    // The type is chosen before spawning, but the amount is only deducted when
                    // SpawnCoins reports a coin was actually spawned. Coins that cannot spawn are
                    // skipped without using up any of the amount. For example, 60 might spawn a 25
                    // coin, leaving 35 to be shown as 10s and 1s.
                    int cointype = GetCoinType(NumberRemaining);
                    bool spawned = c.SpawnCoins(Location, Game1.Rnd, 0, false);
                    if (spawned)
                    {
                        if (Target_ScreenBase_FrameBase_DiceHUDTop_BeyondTheBottom == 0)
                        {
                            c.TargetHeight = (int)Game1.ReferenceScreenRes.Y;
                        }
                        else if (Target_ScreenBase_FrameBase_DiceHUDTop_BeyondTheBottom == 1)
                        {
                            c.TargetHeight = (int)(Game1.ReferenceScreenRes.Y * 0.6f);
                        }
                        else if (Target_ScreenBase_FrameBase_DiceHUDTop_BeyondTheBottom == 2)
                        {
                            c.TargetHeight = 400;
                        }
                        else
                        {
                            c.TargetHeight = (int)(Game1.ReferenceScreenRes.Y * 1.5f);
                            c.Velocity.Y *= 0.4f;
                        }
                        if (cointype == 0) { NumberRemaining -= 1; }
                        else if (cointype == 1) { NumberRemaining -= 10; }
                        else if (cointype == 2) { NumberRemaining -= 25; }
                    }
                }
            }
        }

    }
}
