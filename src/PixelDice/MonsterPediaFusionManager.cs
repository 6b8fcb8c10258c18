/*
 * Runs the pet-monster fusion screen. SetUpForNewView builds everything: the buttons, the heading,
 * a DNA-store MonsterPedia grid, a pool of twenty fuse-effect rings and the selected pet's XP bar.
 * After that, UpdateFusionManager and DrawFusionManager are called each frame over that shared
 * state. Update either drives the info panel, while VerticalLerper is nonzero, or the main
 * screen's exit, info and fuse buttons, and then passes taps to the grid, which reports the viewed
 * monster and whether fusing is allowed. A fuse press goes to AddDNA, which spends one held copy,
 * applies the XP boost, starts rings and rebuilds the grid. The pet is always reached through
 * CharacterSelect.SelectedPetMonsterControllerID.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;
using SEngine.Localization;

namespace PixelDice
{
    class MonsterPediaFusionManager    {
        #region fusion data


        /// <summary>
        /// Set on exit when Game1.ForcedStateCameFromTownMapShortCut is true, and reset each time
        /// SetUpForNewView runs.
        /// </summary>
        bool ExitingBackToTownMap;
        ScreenHeadingController headingcontroller;
        MonsterPedia monsterpedia_for_Fusion;
        TutorialBox tutbox;
        bool ShowingInfo;
        LerpHandler_Float lerper;
        CharacterSelect_OKButton_NonStatic okbutton, okbuttonForReturnToPreviousScreen, InfoButton;
        /// <summary>
        /// Info panel slide offset. Draw shifts the main content by this value and the panel by the
        /// value minus 768, so at 768 the panel sits in its normal place and the main screen is
        /// pushed 768 down.
        /// </summary>
        LerpHandler_Float VerticalLerper;
        FuseButtons FuseButton;
        FuseEffect[] fuseffect;
        /// <summary>
        /// Last monster viewed in the grid, kept across frames so a fuse press applies to it even
        /// on frames with no tap. A value of -1 means none.
        /// </summary>
        int SelectedDNAMOnster;
        float DrawRankTimer;
        /// <summary>
        /// True from a fuse press until the XP bar finishes filling. While it is set, a newly
        /// viewed monster cannot bring the fuse button back.
        /// </summary>
        bool fusingisactive;
        LerpHandler_Float ontoscreenlerperforfocusedmonster;

        /// <summary>
        /// Rebuilds all screen state from scratch, so each visit starts clean. It must run before
        /// update or draw, which use these fields without creating them.
        /// </summary>
        public void SetUpForNewView(Player localplayer, Hero hero, SpriteFont GameFont, ScrollingBackground scrollingbackgroundformenu)
        {
            ExitingBackToTownMap = false;
            ontoscreenlerperforfocusedmonster = new LerpHandler_Float();
            ontoscreenlerperforfocusedmonster.SetLerp(true, 0, 1024f, 3f);

            // Twenty pooled effects, which matches the twenty-ring budget of a rank-up in AddDNA.
            fuseffect = new FuseEffect[20];
            for (int i = 0; i < fuseffect.Length; i++)
            {
                fuseffect[i] = new FuseEffect();
            }
            FuseButton = new FuseButtons();
            VerticalLerper = new LerpHandler_Float();
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, 1024f, 3f);
            okbutton = new CharacterSelect_OKButton_NonStatic();
            okbutton.ActivateNewButton(localplayer);

            InfoButton = new CharacterSelect_OKButton_NonStatic();
            InfoButton.ActivateNewButton(localplayer, new Vector2(500, 100 * Game1.ScreenRatioUpwardsMultiplier.Y));
            InfoButton.OKButton.SetButtonText(false, Localization.GetText(1372), "");

            okbuttonForReturnToPreviousScreen = new CharacterSelect_OKButton_NonStatic();
            okbuttonForReturnToPreviousScreen.ActivateNewButton(localplayer, new Vector2(120, 100 * Game1.ScreenRatioUpwardsMultiplier.Y));

            ShowingInfo = false;

            headingcontroller = new ScreenHeadingController();
            headingcontroller.CycleNewScreenHeading(ScreenHeadingMode.FuseMonsters);

            monsterpedia_for_Fusion = new MonsterPedia();
            monsterpedia_for_Fusion.SetUpMonsterPedia(localplayer, MonsterPediaPageType.DNAStore, 0, true, scrollingbackgroundformenu);
            monsterpedia_for_Fusion.SetForFusion();


            // The XP bar starts from the pet's progress fraction, except at the level cap for its
            // rank. There the fraction is forced to 0, so the bar shows empty instead of partly
            // filled.
            int Rank = hero.PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.Rank_WorstZero_S5;
            int CurrentLevelCap = GameBalancing_LevelCap.GetLevelCap(Rank);
            float xpfraction = hero.PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.CurrentXPProgressInToThisLevel;
            int Currentlevel = hero.PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.CurrentXPLevel;
            if (Currentlevel == CurrentLevelCap)
            {
                xpfraction = 0;
            }
            hero.PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.xpbar.CreateNewXPBar(xpfraction, 0, new Vector2(0, -130), Currentlevel,1.5f);


            CharacterSelect.characterlevelbar.CycleNewBar(hero.PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster, CharacterSelect.SelectedPetMonsterControllerID, hero);

        }


        public bool UpdateFusionManager(float DeltaTime, Vector2[] MultitouchTapArray, Player localplayer, int SelectedHeroID, Game1 Game1Instance, SpriteFont GameFont, ScrollingBackground scrollingbackgroundformenu)
        {
            bool exitbutton = false;
            // Any nonzero offset means the info panel is at least partly on screen, so main-screen
            // buttons are skipped. The close button responds only above 500, once the panel is
            // mostly in place.
            if (VerticalLerper.Value != 0)
            {
                if (VerticalLerper.Value > 500)
                {
                    bool XButton = false;
                    XButton = okbuttonForReturnToPreviousScreen.UpdateOKButton(MultitouchTapArray, DeltaTime);
                    if (localplayer.playerinput.BackbuttonPressed == true)
                    {
                        // A back press replaces the tap result with
                        // TestButton.canPressBackButton's verdict on the close button.
                        XButton = TestButton.canPressBackButton(okbuttonForReturnToPreviousScreen);
                    }

                    // The mode test is grouped, so this branch runs only when XButton is set in
                    // either fusion mode.
                    if (XButton == true && (Game1.overlaymode == OverlayMode.Fusion || Game1.overlaymode == OverlayMode.FusionSetUp))
                    {
                        localplayer.playerinput.BackbuttonPressed = false;
                        // Clearing ShowingInfo lets the grid take input again while the panel
                        // slides away.
                        VerticalLerper.SetLerp(false, 0, 0, 2f);
                        ShowingInfo = false;
                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                    }
                }
            }
            else
            {

                // The focused monster's slide only advances while the main screen is active.
                ontoscreenlerperforfocusedmonster.UpdateLerpHandler(DeltaTime);

                exitbutton = okbutton.UpdateOKButton(MultitouchTapArray, DeltaTime);
                // Same grouping as above: the back-button test runs only on a back press in
                // either fusion mode.
                if (localplayer.playerinput.BackbuttonPressed == true && (Game1.overlaymode == OverlayMode.Fusion || Game1.overlaymode == OverlayMode.FusionSetUp))
                {
                    exitbutton = TestButton.canPressBackButton(okbutton);
                }
                if (exitbutton == true)
                {
                    // The back press is consumed here so it is not handled again by a later check.
                    localplayer.playerinput.BackbuttonPressed = false;

                    // Draw adds this value to the focused monster's x position, so the lerp slides
                    // it sideways off screen.
                    ontoscreenlerperforfocusedmonster.SetLerp(false, 1024f, 0, 3f);
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                    if (FuseButton != null)
                    {
                        FuseButton.LerpOffSCreen();
                    }

                    // Saves on exit, after any fusions made during this visit.
                    SaveLoad.SaveThisPlayer(localplayer, 0);

                    okbutton.LerpOffForNewButton(true);
                    monsterpedia_for_Fusion.LerpGridOffSCreen();
                    InfoButton.LerpOffForNewButton(true);

                    headingcontroller.LerpOffSceeen(true);


                    if (Game1.ForcedStateCameFromTownMapShortCut == true)
                    {
                        ExitingBackToTownMap = true;
                    }

                    CharacterSelect.customizationController.diceHUDcontroller.HudDiceSetForCustomization.CreateNewDiceList(Game1.Rnd, false, localplayer, SelectedHeroID, CharacterSelect.SelectedPetMonsterControllerID);

                }



                // Checked even on the frame the exit fired.
                bool temp = InfoButton.UpdateOKButton(MultitouchTapArray, DeltaTime);
                if (temp == true)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                    ShowingInfo = true;
                    SetTutBox(GameFont);
                    // The tutorial box is created just before the slide starts. The update and
                    // draw code for the box depend on it existing whenever the offset is nonzero.
                    VerticalLerper.SetLerp(true, 768f, 0, 2f);
                }


            }

            // Runs in both branches, so the panel keeps sliding whichever way it is moving.
            VerticalLerper.UpdateLerpHandler(DeltaTime);
            lerper.UpdateLerpHandler(DeltaTime);



            headingcontroller.UpdateScreenHeader(DeltaTime);


            // -1 means the grid reported no viewed monster this frame.
            int MonsterIDBeingViewed = -1;
            bool CanUpdateFuse = false;

            if (!ShowingInfo)
            {
                // The grid only receives taps while the info panel is hidden.
                bool redraw = monsterpedia_for_Fusion.UpdateMOnsterPediaPage(DeltaTime, MultitouchTapArray, localplayer, SelectedHeroID, Game1Instance, out MonsterIDBeingViewed, out CanUpdateFuse, GameFont, Game1Instance.SelectedLocalPlayerID, scrollingbackgroundformenu);

                if (MonsterIDBeingViewed != -1)
                {
                    SelectedDNAMOnster = MonsterIDBeingViewed;
                }
                // The fuse button is refreshed for the viewed monster only when the grid allows
                // fusing and no fusion is running. Viewing some other monster hides it instead.
                if (CanUpdateFuse == true && fusingisactive == false)
                {
                    FuseButton.NewMonsterSelected(MonsterIDBeingViewed, localplayer, SelectedHeroID);
                }
                else if (MonsterIDBeingViewed != -1)
                {
                    FuseButton.LerpOffSCreen();
                }



                if (FuseButton != null)
                {

                    // The fuse button is told which monster the pet is.
                    bool FuseActivated = FuseButton.UpdateDNAButton(MultitouchTapArray, DeltaTime, localplayer, localplayer.heroes[SelectedHeroID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].MonsterID, SelectedHeroID);

                    if (FuseActivated == true)
                    {
                        fusingisactive = true;
                        AddDNA(localplayer, localplayer.heroes[SelectedHeroID], scrollingbackgroundformenu);
                        // If the fuse used the last copy, the selection is cleared. That stops the
                        // block below from showing the button again for a monster no longer held.
                        if (localplayer.MonstersSeenOrCaptured[SelectedDNAMOnster] <= 0)
                        {
                            SelectedDNAMOnster = -1;
                        }


                        FuseButton.LerpOffSCreen();
                    }
                }

                // When the XP bar's ValueForXpToGoUpBy has drained to zero or below, the fusion
                // animation is over. The button returns for the same monster and fusing is allowed
                // again.
                if (fusingisactive == true && SelectedDNAMOnster > -1)
                {
                    if (localplayer.heroes[SelectedHeroID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.xpbar.ValueForXpToGoUpBy <= 0)
                    {
                        FuseButton.NewMonsterSelected(SelectedDNAMOnster, localplayer, SelectedHeroID);
                        fusingisactive = false;
                    }

                }

            }
            

            // The level bar, XP bar, tutorial box and effects update every frame, even while the
            // info panel is showing.
            CharacterSelect.characterlevelbar.UpdateBar(DeltaTime);


            // Level is sampled before the XP bar advances. If the update crosses a level, the
            // level bar is rebuilt for the new level.
            int BeforeXPCHeck = localplayer.heroes[SelectedHeroID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.CurrentXPLevel;
            localplayer.heroes[SelectedHeroID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.xpbar.UpdateXPBar(DeltaTime, localplayer.heroes[SelectedHeroID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata, localplayer.heroes[SelectedHeroID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.Rank_WorstZero_S5);
            if (BeforeXPCHeck != localplayer.heroes[SelectedHeroID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.CurrentXPLevel)
            {
                CharacterSelect.characterlevelbar.CycleNewBar(localplayer.heroes[SelectedHeroID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster, localplayer.heroes[SelectedHeroID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].MonsterID, localplayer.heroes[SelectedHeroID]);
            }


            if (VerticalLerper.Value > 300)
            {
                tutbox.CheckForTapToSkipText(MultitouchTapArray, true, localplayer);
                tutbox.UpdateTutorialBox(DeltaTime);
            }

            // All twenty effects are ticked, including idle ones.
            for (int i = 0; i < fuseffect.Length; i++)
            {
                fuseffect[i].UpdateFusionEffect(DeltaTime);
            }

            // True only on the frame the exit button or back press fired.
            return exitbutton;
        }


        /// <summary>
        /// Does nothing unless a monster is selected and at least one copy is held. Copies live in
        /// MonstersSeenOrCaptured, where a positive value is a count. For example, holding 2 copies
        /// leaves 1 after the decrement. GameBalancing_FuseMonster applies the XP boost and reports
        /// a rank-up and the level change.
        /// </summary>
        private void AddDNA(Player localplayer, Hero hero, ScrollingBackground scrollingbackgroundformenu)
        {
            if (SelectedDNAMOnster != -1 && localplayer.MonstersSeenOrCaptured[SelectedDNAMOnster] > 0)
            {
                localplayer.MonstersSeenOrCaptured[SelectedDNAMOnster]--;
                Player.Stat_NumberOfTimesEnhanced += 1;

                int ChangeInLevel = 0;
                int PreviousLevel =  hero.PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.CurrentXPLevel;
                bool RankUp = GameBalancing_FuseMonster.SetFuaionXPBoost_DidThisMonsterJustRankUp(hero.PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster, SelectedDNAMOnster, out ChangeInLevel);

                if (RankUp == true)
                {
                    DrawRankTimer = 1.5f;

                    #region big fusion effect ie - rank up
                    // A rank-up asks for up to 20 rings, staggered 0.05 s apart by array index.
                    // Only starts that succeed count against the budget, so busy slots are passed
                    // over.
                    int NumberOfRingsAvialable = 20;

                    for (int i = 0; i < fuseffect.Length; i++)
                    {
                        if (NumberOfRingsAvialable > 0)
                        {
                            bool success = fuseffect[i].StartNewFusionEffect(true, i * .05f);
                            if (success == true)
                            {
                                NumberOfRingsAvialable--;
                            }
                        }
                    }
                    #endregion

                }
                else
                {
                    #region small fusion effect ie - regular level up
                    // A plain fuse asks for 3 rings spaced 0.1 s apart by index. For example, if
                    // slots 0 and 1 are busy, rings start in slots 2, 3 and 4 with delays 0.2, 0.3
                    // and 0.4.
                    int NumberOfRingsAvialable = 3;

                    for (int i = 0; i < fuseffect.Length; i++)
                    {
                        if (NumberOfRingsAvialable > 0)
                        {
                            bool success = fuseffect[i].StartNewFusionEffect(false, i * .1f);
                            if (success == true)
                            {
                                NumberOfRingsAvialable--;
                            }
                        }
                    }
                    #endregion

                }



                // The grid is rebuilt so the held counts reflect the decrement, then the same
                // monster is reselected. If it cannot be selected, the fuse button is hidden.
                monsterpedia_for_Fusion = new MonsterPedia();
                monsterpedia_for_Fusion.SetUpMonsterPedia(localplayer, MonsterPediaPageType.DNAStore, 0, true, scrollingbackgroundformenu);
                monsterpedia_for_Fusion.SetForFusion();
                bool selected = monsterpedia_for_Fusion.AutoSelectMonster(SelectedDNAMOnster);

                if (selected == false)
                {
                    FuseButton.LerpOffSCreen();
                }

                // After a rank-up the level bar is rebuilt here. Plain level changes are caught by
                // the before-and-after level check in UpdateFusionManager.
                if (RankUp == true)
                {
                    CharacterSelect.characterlevelbar.CycleNewBar(hero.PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster, hero.PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].MonsterID, hero);
                }

                // Records the level change, the previous level, the consumed monster and the pet's
                // rank after fusing.
                Metrics.Enhance.SetEnhance(localplayer, hero.PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster, ChangeInLevel, PreviousLevel, SelectedDNAMOnster, hero.PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.Rank_WorstZero_S5);
            }
        }



        /// <summary>
        /// A new box is made on every info open, so its text restarts each time.
        /// </summary>
        private void SetTutBox(SpriteFont GameFont)
        {
            tutbox = new TutorialBox();

            string text = Localization.GetText(916);

            tutbox.SetUpTutorial(text, GameFont, ActiveTutorialMode.None, true, new Vector2(40, 180 * Game1.ScreenRatioUpwardsMultiplier.Y), "HHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHH", 3);
        }

        /// <summary>
        /// Draw order sets layering: the grid and buttons first, then ring copies and the pet, the
        /// rank text, the info panel, and the bars and fuse button on top. Grid-side elements shift
        /// with VerticalLerper.
        /// </summary>
        public void DrawFusionManager(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet, Hero hero, float DeltaTime)
        {
            okbutton.DrawOKButton(pointspritebatch, SpriteSheet, GameFont, new Vector2(0, VerticalLerper.Value));
            InfoButton.DrawOKButton(pointspritebatch, SpriteSheet, GameFont, new Vector2(0, VerticalLerper.Value));

            monsterpedia_for_Fusion.DrawMonsterPediaPage(pointspritebatch, SpriteSheet, GameFont, new Vector2(0, VerticalLerper.Value), HUDSheet);

            Vector2 OffsetPos = new Vector2(824, 290);


            for (int i = 0; i < fuseffect.Length; i++)
            {
                // Each running ring whose delay has expired draws a faded, scaled copy of the pet
                // at the same anchor.
                if (fuseffect[i].bActive == true && fuseffect[i].Delay <= 0)
                {
                    hero.PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.DrawOnFusionScreen(pointspritebatch, SpriteSheet, GameFont, OffsetPos, hero.PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.GetFusionScale(), true, fuseffect[i].fAlpha, fuseffect[i].scale);
                }
            }

            hero.PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.DrawOnFusionScreen(pointspritebatch, SpriteSheet, GameFont, OffsetPos + new Vector2(ontoscreenlerperforfocusedmonster.Value, 0), hero.PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.GetFusionScale(), false, 0,0);

            if (DrawRankTimer > 0)
            {
                string RankText = Localization.GetText(1794);

                // The fade is min(1, timer × 3) times the flash value. At a timer of 1.5 it is
                // full; at 0.2 it is 0.6 times the flash.
                TextFunctions.DrawJustifiedText(RankText, 4, OffsetPos, Color.White, Math.Min(1, DrawRankTimer * 3) * CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, true, true);


                // The timer counts down inside Draw, so it only advances on frames that are drawn.
                DrawRankTimer -= DeltaTime;
            }
            if (VerticalLerper.Value != 0)
            {
                // The panel is drawn 768 above the main content's offset.
                tutbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, new Vector2(0, VerticalLerper.Value - 768f));
                okbuttonForReturnToPreviousScreen.DrawOKButton(pointspritebatch, SpriteSheet, GameFont, new Vector2(0, VerticalLerper.Value - 768f));
            }

            CharacterSelect.characterlevelbar.DrawBar(pointspritebatch, HUDSheet, GameFont, SpriteSheet);
            headingcontroller.DrawScreenHeader(pointspritebatch, GameFont, HUDSheet);
            if (FuseButton != null)
            {
                FuseButton.DrawDNAButton(pointspritebatch, GameFont, SpriteSheet, new Vector2(0, VerticalLerper.Value));
            }

        }


        #endregion
    }
}
