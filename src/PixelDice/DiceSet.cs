/*
 * Builds and runs three pieces of a character-select style screen: a four-slot dice HUD filled
 * from a hero's or pet monster's active dice list, a row of icons for the player's unlocked
 * heroes, and a short two-line dialogue intro that slides off when finished. Each class needs its
 * setup method (CreateNewDiceList, SetUpQuickSelect, SetUpHuntingGroundsIntro) called before its
 * update and draw methods, because those read the arrays and objects that setup creates. Update
 * methods return true on the frame a tap changes the selection or starts the exit, and draw
 * methods only read the state that update leaves. The dice HUD also consumes two static flags, its
 * own FoceDiceSetToNone and CharacterSelect.DeselectHUDDice, which are cleared on the next update
 * that sees them.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace PixelDice
{
    /// <summary>
    /// Holds the four dice shown in the HUD, which slots were just unlocked, and a per-slot colour
    /// delay.
    /// </summary>
    class HUD_DiceSet
    {
        /// <summary>
        /// One die per slot; entries stay null until CreateNewDiceList fills all four.
        /// </summary>
        public Dice[] DiceList;
        /// <summary>
        /// Per-slot countdown in the same units as DeltaTime; while it is above zero, UpdateColours
        /// is skipped for that die.
        /// </summary>
        public float[] DiceClrTime;
        /// <summary>
        /// Set by CreateNewDiceList for slots it has just moved from Locked to EmptySlot, so
        /// DrawHUD_Dice can add a marker to them.
        /// </summary>
        bool[] NewlyUnlockedSlots;
        /// <summary>
        /// Static request: the next UpdateHUDDice sets every existing die's type to None and then
        /// clears the flag.
        /// </summary>
        internal static bool FoceDiceSetToNone;
        public HUD_DiceSet()
        {
            DiceList = new Dice[4];
            DiceClrTime = new float[4];
            NewlyUnlockedSlots = new bool[4];
        }

        /// <summary>
        /// Clears swap selection on every non-null die and skips empty slots.
        /// </summary>
        public void deselectDice()
        {

            for (int I = 0; I < DiceList.Length; I++)
            {
                if (DiceList[I] != null)
                {
                    DiceList[I].DiceSelectedForSwap = false;
                }
            }
        }
        /// <summary>
        /// Uses KeepOriginalValues = false, so locked slots whose unlock level has been reached are
        /// unlocked by this call.
        /// </summary>
        public void CreateNewDiceList(Random Rnd, bool IsHero, Player localplayer, int SelectedHero, int PetMonsterIDFromArray)
        {
            CreateNewDiceList(Rnd, IsHero, localplayer, SelectedHero, PetMonsterIDFromArray, false);
        }
        /// <summary>
        /// First pass creates four dice from the hero or pet data, second pass resets them and
        /// applies the saved slot types, and a last pass positions them. With KeepOriginalValues
        /// true, the unlock check is skipped, so no slot is unlocked or marked new.
        /// </summary>
        public void CreateNewDiceList(Random Rnd, bool IsHero, Player localplayer, int SelectedHero, int PetMonsterIDFromArray, bool KeepOriginalValues)
        {
            // A new array drops the markers from any earlier call, so only slots unlocked by this
            // call show as new.
            NewlyUnlockedSlots = new bool[4];
            for (int I = 0; I < 4; I++)
            {
                NewlyUnlockedSlots[I] = false;
                if (IsHero)
                {
                    if (localplayer.heroes[SelectedHero].IsUnlocked)
                    {
                        if (KeepOriginalValues)
                        {
                            DiceList[I] = new Dice(Game1.Rnd, 1, 6, DiceType.Locked, localplayer.heroes[SelectedHero].battledata.ElementType);
                        }
                        else
                        {
                            if (localplayer.heroes[SelectedHero].battledata.ActiveDiceList[I] == DiceType.Locked)
                            {
                                // The unlock test is inclusive: if the lookup returns 5, a hero at
                                // XP level 5 unlocks the slot, while one at level 4 keeps it
                                // Locked.
                                int UnlockSlot = GameBalancing_HeroUpgradeUnlocks.GetUpgradeUnlockLevelsForHeroes(localplayer.heroes[SelectedHero], I, 0);
                                if (UnlockSlot <= localplayer.heroes[SelectedHero].battledata.CurrentXPLevel)
                                {
                                    // Writes back into the player's own hero data, so the unlock
                                    // persists beyond this HUD.
                                    localplayer.heroes[SelectedHero].battledata.ActiveDiceList[I] = DiceType.EmptySlot;
                                    NewlyUnlockedSlots[I] = true;
                                }
                            }
                            DiceList[I] = new Dice(Game1.Rnd, 1, 6, localplayer.heroes[SelectedHero].battledata.ActiveDiceList[I], localplayer.heroes[SelectedHero].battledata.ElementType);
                        }
                    }
                    else
                    {
                        // A hero the player does not own gets neutral dice with type None, which
                        // DrawHUD_Dice does not draw.
                        DiceList[I] = new Dice(Game1.Rnd, 1, 6, DiceType.None, Element_Or_AttackType.Neutral);
                    }
                }
                else
                {
                    // -1 means no pet monster; because the second pass below skips that case, all
                    // four dice end up as None rather than Locked.
                    if (PetMonsterIDFromArray == -1)
                    {
                        DiceList[I] = new Dice(Game1.Rnd, 1, 6, DiceType.Locked, Element_Or_AttackType.Neutral);

                    }
                    else
                    {
                        if (localplayer.heroes[SelectedHero].PetMonsters[PetMonsterIDFromArray].petmonster.battledata.ActiveDiceList[I] == DiceType.Locked)
                        {
                            // Same inclusive level test as the hero branch, but using the
                            // monster's template index to look up the unlock level.
                            int UnlockSlot = GameBalancing_MonsterPrimaryDiceSlots.GetDefaultDIceSlotsUlockLevelsForMonster(I, localplayer.heroes[SelectedHero].PetMonsters[PetMonsterIDFromArray].petmonster.TemplateCharacterArrayIndexID);
                            if (UnlockSlot <= localplayer.heroes[SelectedHero].PetMonsters[PetMonsterIDFromArray].petmonster.battledata.CurrentXPLevel)
                            {
                                localplayer.heroes[SelectedHero].PetMonsters[PetMonsterIDFromArray].petmonster.battledata.ActiveDiceList[I] = DiceType.EmptySlot;
                                NewlyUnlockedSlots[I] = true;
                            }
                        }
                        DiceList[I] = new Dice(Game1.Rnd, 1, 6, 
                            localplayer.heroes[SelectedHero].PetMonsters[PetMonsterIDFromArray].petmonster.battledata.ActiveDiceList[I],
                            localplayer.heroes[SelectedHero].PetMonsters[PetMonsterIDFromArray].petmonster.battledata.ElementType);

                    }
                }
            }
            // Resets every slot to None first, so any slot not covered by the loops below stays
            // empty.
            for (int I = 0; I < 4; I++)
            {
                DiceList[I].dicetype = DiceType.None;
                DiceList[I].SetUpRoll(Rnd, 1, 6);
            }

            //move dice that actal have a spot, and roll then on the screen
            if (IsHero)
            {
                
                // Assumes the active dice list has at most four entries, since each index is also
                // used on the four-element DiceList.
                for (int I = 0; I < localplayer.heroes[SelectedHero].battledata.ActiveDiceList.Length; I++)
                {
                    if (localplayer.heroes[SelectedHero].IsUnlocked)
                    {
                        DiceList[I].dicetype = localplayer.heroes[SelectedHero].battledata.ActiveDiceList[I];
                    }
                    else
                    {
                        // Dice of a hero the player does not own stay None, so nothing is drawn
                        // for them.
                        DiceList[I].dicetype = DiceType.None;
                    }
                    DiceList[I].SetUpRoll(Rnd, 1, 6);
                }
            }
            else
            {
                if (PetMonsterIDFromArray != -1)
                {
                    for (int I = 0; I < localplayer.heroes[SelectedHero].PetMonsters[PetMonsterIDFromArray].petmonster.battledata.ActiveDiceList.Length; I++)
                    {
                        DiceList[I].dicetype = localplayer.heroes[SelectedHero].PetMonsters[PetMonsterIDFromArray].petmonster.battledata.ActiveDiceList[I];
                        DiceList[I].SetUpRoll(Rnd, 1, 6);

                    }

                }
            }



            // Places each slot through the shared Game1 helper after types are final.
            for (int I = 0; I < 4; I++)
            {
                Game1.SetDefaultDicePositions(DiceList, true, I);
            }
        }
       /// <summary>
       /// Returns true when a die was tapped this frame and can be selected; that die becomes the
       /// only one marked for swap. Once a die returns true, later dice still update colours but
       /// are not tested for taps, so the lowest index wins.
       /// </summary>
       public bool UpdateHUDDice(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2 DiceDrawOffset)
        {
            bool ReturnValue;
            // Consume the static reset request before any tap handling, so a die cleared to None
            // cannot be selected this frame.
            if (FoceDiceSetToNone)
            {
                for (int i = 0; i < DiceList.Length; i++)
                {
                    if (DiceList[i] != null)
                    {
                        DiceList[i].dicetype = DiceType.None;
                    }
                }
                FoceDiceSetToNone = false;
            }
            // Another screen can ask for the HUD selection to be cleared; the flag is reset here
            // so the request is handled once.
            if (CharacterSelect.DeselectHUDDice)
            {
                CharacterSelect.DeselectHUDDice = false;
                for (int i = 0; i < DiceList.Length; i++)
                {
                    if (DiceList[i] != null)
                    {
                        DiceList[i].DiceSelectedForSwap = false;
                    }
                }
            }
            ReturnValue = false;
            for (int i = 0; i < DiceList.Length; i++)
            {
                if (DiceList[i] != null) 
                {
                    if (DiceClrTime[i] > 0)
                    {
                        DiceClrTime[i] -= DeltaTime;
                    }
                    else
                    {
                        DiceList[i].UpdateColours(DeltaTime);
                    }
                    if (ReturnValue == false)
                    {
                        ReturnValue = DiceList[i].UpdateDiceForCharacterSelect(MultiTouchTapArray, DeltaTime, DiceDrawOffset);
                        // During this tutorial step, taps are reported but ignored; since
                        // ReturnValue stays false, later dice are still tested.
                        if (Game1.tutorialmode == ActiveTutorialMode.MenuBuildDice7_WaitingToAssignDIce)
                        {
                            ReturnValue = false;
                        }
                        if (ReturnValue)
                        {
                            // Empty and permanently locked dice cannot be picked; resetting
                            // ReturnValue lets a later die in the same frame still be selected.
                            if (DiceList[i].dicetype == DiceType.None || DiceList[i].dicetype == DiceType.InactiveDice_LockedForever)
                            {
                                ReturnValue = false;
                            }
                            else
                            {
                                // This loop has no null check, so it relies on all four slots
                                // being filled, as CreateNewDiceList does.
                                for (int s = 0; s < DiceList.Length; s++)
                                {
                                    DiceList[s].DiceSelectedForSwap = false;
                                }
                                DiceList[i].DiceSelectedForSwap = true;
                            }
                        }

                    }
                    
                }
            }
            return ReturnValue;
        }


        /// <summary>
        /// Draws every non-null die whose type is not None; locked dice are hidden while dice
        /// customization is disabled, and the new-slot marker is added only for slots flagged by
        /// the last CreateNewDiceList.
        /// </summary>
        internal void DrawHUD_Dice(SpriteBatch pointspitebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 DiceHUDGlobalOffsetOffset, Game1 Game1instance, Player localplayer)
        {
            for (int i = 0; i < 4; i++)
            {
                if (DiceList[i] != null)
                {
                    if (DiceList[i].dicetype != DiceType.None)
                    {
                        if (Game1.Feature_Customization_DiceCustomizationDisabled && DiceList[i].dicetype == DiceType.Locked)
                        {
                        }

                        else
                        {
                            // Permanently locked dice are drawn without the new-slot marker, even
                            // if their flag is set.
                            if (DiceList[i].dicetype == DiceType.InactiveDice_LockedForever)
                            {
                                DiceList[i].DrawDice(pointspitebatch, SpriteSheet, GameFont, DiceHUDGlobalOffsetOffset,
                                    1, false, false, Game1instance, 60, true);
                            }
                            else
                            {
                                if (NewlyUnlockedSlots[i])
                                {
                                    Customize_SelectDice_Controller.DrawNewOnDice(i, pointspitebatch, SpriteSheet, GameFont, DiceList[i], DiceHUDGlobalOffsetOffset);
                                }
                                    DiceList[i].DrawDice(pointspitebatch, SpriteSheet, GameFont, DiceHUDGlobalOffsetOffset,
                                   1, false, false, Game1instance, 60, true);
                            }
                        }
                    
                    }
                }
            }
            

        }


    }

    /// <summary>
    /// A row of icons for the player's unlocked heroes, with one marked as the current selection.
    /// </summary>
    class CharacterQuickSelect
    {
        CharacterSelectIcon[] QuickSelectHeroes;
        /// <summary>
        /// Counts the eligible heroes, sizes the array to exactly that count, and then fills it.
        /// Heroes at or beyond Game1.TotalNumberOfHeroes are left out even when unlocked.
        /// </summary>
        public void SetUpQuickSelect(Player localplayer, int SelectedHeroID)
        {
            int NumberOfOwnedHeroes = 0;
            
            for (int i = 0; i < localplayer.heroes.Length; i++)
            {
                if (localplayer.heroes[i].IsUnlocked && i < Game1.TotalNumberOfHeroes)
                {
                    NumberOfOwnedHeroes++;
                }
            }

            QuickSelectHeroes = new CharacterSelectIcon[NumberOfOwnedHeroes];

            NumberOfOwnedHeroes = 0;
            for (int i = 0; i < localplayer.heroes.Length; i++)
            {
                if (localplayer.heroes[i].IsUnlocked && i < Game1.TotalNumberOfHeroes)
                {
                    // X position uses the hero index, not the array index, so gaps stay visible:
                    // with only heroes 0 and 2 unlocked, the array has two icons at x 50 and 210.
                    QuickSelectHeroes[NumberOfOwnedHeroes] = new CharacterSelectIcon(new Vector3(50+(i* 80), 520, 6));
                    QuickSelectHeroes[NumberOfOwnedHeroes].SetUpStatus(localplayer.heroes[i].DrawRect, CharacterSelectIconType.Hero,
                          i, i, true, localplayer.heroes[i].battledata.SecondaryColour, true);
                    QuickSelectHeroes[NumberOfOwnedHeroes].SetOverridePortraitRectangle(localplayer.heroes[i].Get10X10RectangleForPortraitSCreen());
                    if (SelectedHeroID == i)
                    {
                        QuickSelectHeroes[NumberOfOwnedHeroes].HotSelected = true;
                    }
                    QuickSelectHeroes[NumberOfOwnedHeroes].IsOnPVPScreen = true;
                    NumberOfOwnedHeroes++;
                }
            }
           
        }
        /// <summary>
        /// Reacts only to an icon that reports activity and is not already selected, so tapping the
        /// current hero returns false. If two icons trigger in one frame, the later one wins.
        /// Cancel and pet-swap outputs are discarded.
        /// </summary>
        public bool UpdateCharacterSelect(float DeltaTime, Vector2[] MultiTouchTapArray, ref int SelectedLocalPlayerID)
        {
            bool ReturnValue;
            bool Canceled;
            bool swapPet;
            ReturnValue = false;
            for (int i = 0; i < QuickSelectHeroes.Length; i++)
            {
                
                if (QuickSelectHeroes[i].UpdateIcon(CharacterSlectScreenMode.HeroSelect, ref SelectedLocalPlayerID,
                    DeltaTime, MultiTouchTapArray, out Canceled, out swapPet, Vector2.Zero) && QuickSelectHeroes[i].HotSelected == false)
                {
                    
                    for (int j = 0; j < QuickSelectHeroes.Length; j++)
                    {
                        QuickSelectHeroes[j].HotSelected = false;
                    }

                    QuickSelectHeroes[i].HotSelected = true;
                    ReturnValue = true;
                    // The new selection is reported through the ref parameter using the icon's
                    // PetMonsterControllerID, which SetUpStatus was given the hero index for.
                    SelectedLocalPlayerID = QuickSelectHeroes[i].PetMonsterControllerID;
                }
            }


            return ReturnValue;
        }
        /// <summary>
        /// Draws each icon; QuickSelectHeroes must already exist from SetUpQuickSelect.
        /// </summary>
        public void DrawCharacterQuickSelect(SpriteBatch pointspritebatch,
           Texture2D SpriteSheet, SpriteFont GameFont, Player localplayer, int SelectedHeroID, Vector2 Offest)
        {
            for (int i = 0; i < QuickSelectHeroes.Length; i++)
            {
                QuickSelectHeroes[i].DrawCharacterSelectIcon(pointspritebatch, SpriteSheet, GameFont, localplayer, SelectedHeroID, Offest);


            }
        }

    }

    /// <summary>
    /// Intro scene that shows portraits, an environment and a sequence of speech boxes, then slides
    /// away when the last box is dismissed.
    /// </summary>
    class HuntingGroundsIntro
    {
        ShopEnvironment environment;
        TutorialBox TextBox;

        MonsterHunter_CharacterPortraitManager portraitmanager;
        /// <summary>
        /// Its Value is the shared horizontal draw offset for the box, portraits and environment.
        /// </summary>
        LerpHandler_Float lerper;
        /// <summary>
        /// Index of the next text box SetUpTextBox will create; each call moves it forward by one.
        /// </summary>
        int state;
        float ScreenTimer;
        /// <summary>
        /// Starts counting only after ScreenTimer passes 0.5, and taps are ignored until it also
        /// passes 0.5, so the first tap is accepted about one second in. It is never reset, so taps
        /// on later boxes are accepted at once.
        /// </summary>
        float BoxTimer;
        bool LastTextBox;
        /// <summary>
        /// Once set, the box stops updating and further taps do nothing.
        /// </summary>
        bool Exiting;
        /// <summary>
        /// Builds the portraits first because the environment uses their floor height, then creates
        /// the first box, which moves state to 1.
        /// </summary>
        public void SetUpHuntingGroundsIntro(SpriteFont GameFont, Hero hero)
        {
            lerper = new LerpHandler_Float();
            portraitmanager = new MonsterHunter_CharacterPortraitManager();
            portraitmanager.SetUpMonsterHunterPortraits(hero,true, 620);
            portraitmanager.SetUpKingdonPortraits();

            environment = new ShopEnvironment();
            environment.SetUpForDiceSmasher(portraitmanager.floorHeight);
            state = 0;
            SetUpTextBox(GameFont);
            LastTextBox = false;
            Exiting = false;
            
        }
        /// <summary>
        /// Returns true only on the frame the exit starts.
        /// </summary>
        public bool UpdateHuintingGroundsIntro(float DeltaTime, Vector2[] MultiTouchTapArray, SpriteFont GameFont)
        {
            bool ReturnValue;
            ReturnValue = false;
            environment.UpdateEnvironment(DeltaTime);
            lerper.UpdateLerpHandler(DeltaTime);
            portraitmanager.UpdateMonsterHunterPortraits(DeltaTime);
            ScreenTimer += DeltaTime;
            if (ScreenTimer>0.5f)
            {
                BoxTimer += DeltaTime;
                if (TextBox!=null && Exiting == false)
                {
                    TextBox.UpdateTutorialBox(DeltaTime);
                }
            }
             // A tap is detected as a positive X in the first touch slot.
             if (BoxTimer> 0.5f && MultiTouchTapArray[0].X > 0)
                {
                    // A tap on the last box, once its text is fully shown, starts the slide-off of
                    // the scene and the environment.
                    if (LastTextBox && Exiting == false && TextBox.paragraph.ParagraphIsComplete)
                    {
                        Exiting = true;
                        lerper.SetLerp(false, -1000, 0, 3);
                        environment.LerpOffSCreen();
                        ReturnValue = true;
                    }
                    else
                    {
                        if (Exiting == false && TextBox.paragraph.ParagraphIsComplete == false)
                        {
                            // Passes a very large amount so a tap while text is still appearing is
                            // spent on that paragraph instead of moving on.
                            TextBox.paragraph.UpdateParagraphTeleText(10000000);
                        }
                        else if (Exiting == false)
                        {
                            // A finished, non-final box is replaced with the next one.
                            SetUpTextBox(GameFont);
                        }
                    }
                }

            



            return ReturnValue;
        }
        /// <summary>
        /// Cases 0 and 1 set up the two speech lines, and case 1 marks the box as last. Update
        /// never calls this once LastTextBox is set, so cases 2, 3 and default are not reached from
        /// there. Cases 2 and 3 would leave the new box without any setup.
        /// </summary>
        void SetUpTextBox(SpriteFont GameFont)
        {
            TextBox = new TutorialBox();
            switch (state)
            {
                case 0:
                    TextBox.SetUpTutorial(SEngine.Localization.Localization.GetText((int)StringID.BH_EnteringBossDungeon853), GameFont, 
                        ActiveTutorialMode.None, true, new Vector2(100, 100), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 3.5f, true);
                    TextBox.paragraph.ff_frame.SetForSpeech();
                    break;
                case 1:
                    LastTextBox = true;
                    TextBox.SetUpTutorial(SEngine.Localization.Localization.GetText((int)StringID.BH_GoodLuck854), GameFont,
                        ActiveTutorialMode.None, true, new Vector2(100, 100), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", 3.5f, true);
                    TextBox.paragraph.ff_frame.SetForSpeech();
                    break;
                case 2:
                    break;
                case 3:
                    break;
                default:
                    LastTextBox = true;
                    break;
            }
            state++;
        }
        /// <summary>
        /// All three parts use lerper.Value as their x offset, so they slide together; TextBox must
        /// already exist from setup.
        /// </summary>
        public void DrawHuntingGroundsIntro(SpriteBatch pointspritebatch, Texture2D DungeonTiles, Texture2D SpriteSheet, Texture2D HUDSheet, SpriteFont GameFont)
        {
            TextBox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, new Vector2(lerper.Value, 0));
            portraitmanager.DrawMonsterHunterPortrait(pointspritebatch, SpriteSheet, new Vector2(lerper.Value, 0));

            environment.DrawEnvironment(pointspritebatch, DungeonTiles, new Vector2(lerper.Value, 0));
        }

    }

    

}
