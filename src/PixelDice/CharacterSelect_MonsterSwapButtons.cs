/*
 * Shows, animates and reads taps on the row of buttons above the party monster slots on the
 * character select screen. CycleNewButtons works out which buttons the current selection needs.
 * That can be one swap or put button per unlocked slot, a single unassign button, or a single
 * centred message or premium-slot button. It stores their positions and flags and then starts
 * shrinking whatever is on screen. UpdateMonsterSwapButtons lerps the shared scale every frame.
 * When the shrink reaches zero with a layout pending, it calls SetUpNewButtons to build the
 * FramedButtons and targets scale 3. Taps come back as a button index plus out flags. Active,
 * TargetScale and BlockLerpBackOn are static, so the static CycleOffButtons can hide the buttons
 * without an instance.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine.Localization;
using SEngine.Particles;

namespace PixelDice
{
    class CharacterSelect_MonsterSwapButtons
    {
        /// <summary>
        /// Buttons currently drawn and tapped. This stays null until the first SetUpNewButtons call
        /// and is replaced whole on each rebuild.
        /// </summary>
        FramedButton[] framedbuttons;
        internal static bool UnnasigningMonster_VisuallyLerping_BlockGridTaps;
        /// <summary>
        /// True while a new layout is waiting to be swapped in. UpdateMonsterSwapButtons clears it
        /// at the moment the scale has reached its target and the buttons are rebuilt.
        /// </summary>
        internal static bool LerpingOffScreen;

        /// <summary>
        /// Scale applied to every button and its text each frame. Taps are ignored while it is 0.
        /// </summary>
        float CurrentScaleSize;
        /// <summary>
        /// 0 hides the buttons and 3 shows them fully. It is static so CycleOffButtons can set it.
        /// </summary>
        static float TargetScale ;

        /// <summary>
        /// Lets the scale grow toward a non-zero target. Shrinking to 0 proceeds even when this is
        /// false.
        /// </summary>
        static bool Active;
        float LerpTimer;

        /// <summary>
        /// Pending layout for the next rebuild. In the swap-row layout, entry i-1 belongs to
        /// MonstersNOGRID slot i.
        /// </summary>
        Vector2[] NewPositions;
        /// <summary>
        /// Parallel to NewPositions. True picks the "put" label and false the "swap" label for that
        /// button.
        /// </summary>
        bool []PutRatherThanSwap;

        /// <summary>
        /// Together with the next two flags, this chooses a single-button layout in
        /// SetUpNewButtons. Premium is checked before the other two.
        /// </summary>
        bool BackUpMonsterMessage;
        bool PremiumSlotMessage;
        bool LockedStorageSlotMessage;

        /// <summary>
        /// Index into MonstersNOGRID of the slot the unassign button belongs to, or -1 when there
        /// is no unassign button.
        /// </summary>
        public static int UnnasignableMonster_NOGRID_ID;

        string CustomUnlockButtonString;
        /// <summary>
        /// Every button, in every layout, is placed at this Y.
        /// </summary>
        float DefaultYHeightForButtons = 280;

        /// <summary>
        /// Once set by CycleOffButtons(true), IsScaleAtZero reports false. Nothing in this class
        /// clears it.
        /// </summary>
        internal static bool BlockLerpBackOn;

        bool LockedActiveMonsterSlot;
        /// <summary>
        /// Set by CycleNewButtons and cleared by SetUpNewButtons after it builds the unassign
        /// button.
        /// </summary>
        bool CanUnassign;

        /// <summary>
        /// Works out the pending layout from the current selection. If UseNOGRIDmontersforFocus is
        /// false, the focus is a grid icon: the given index, or the hot-selected one when -1 is
        /// passed. Otherwise the focus is the hot-selected party slot. The method ends by starting
        /// the shrink so the new layout appears via UpdateMonsterSwapButtons.
        /// </summary>
        public void CycleNewButtons(
            int JustSelectedIndexFromGrid, 
            CharacterSelectIcon [] MonstersNOGRID, 
            CharacterSelectIcon[] MonsterGrid,
            Hero hero,
            bool UseNOGRIDmontersforFocus)

        {
            Active = true;

            // One button per party slot, because slot 0 of MonstersNOGRID never gets one. For
            // example, a length of 4 gives 3 buttons before locked slots are subtracted.
            int BtnCount = MonstersNOGRID.Length-1;


            // Clear the previous selection's flags so a stale message layout is not rebuilt.
            BackUpMonsterMessage = false;
            PremiumSlotMessage= false;
            LockedStorageSlotMessage = false;
            CanUnassign = false;

            int PetMonsterwithFocus = 0;

            if (UseNOGRIDmontersforFocus == false)
            {    if (JustSelectedIndexFromGrid == -1)
                {
                    // If several grid icons are hot-selected, the last one found wins.
                    for (int i = 0; i < MonsterGrid.Length; i++)
                    {
                        if (MonsterGrid[i].HotSelected)
                        {
                            JustSelectedIndexFromGrid = i;
                        }
                    }
                }

                if (JustSelectedIndexFromGrid != -1)
                {
                    // Empty backup slot: text 1020 is used, or 1021 when the hero owns more
                    // monsters than there are assigned party entries.
                    if (MonsterGrid[JustSelectedIndexFromGrid].IconType == CharacterSelectIconType.BackUpMonster_Empty)
                    {
                        BackUpMonsterMessage = true;
                        CustomUnlockButtonString = SEngine.Localization.Localization.GetText(1020);
                        if (MoreMonstersThanEmptySlots(hero))
                        {
                            CustomUnlockButtonString = SEngine.Localization.Localization.GetText(1021);
                        }
                    }
                    if (MonsterGrid[JustSelectedIndexFromGrid].IconType == CharacterSelectIconType.BackUpMonster_Locked)
                    {
                        LockedStorageSlotMessage = true;
                        CustomUnlockButtonString = Character_MonsterSLots_UnlockedCalculator.GetStringForNextLockedBackUpSlot(hero, CharacterSelectIconType.BackUpMonster_Locked);
                    }
                    if (MonsterGrid[JustSelectedIndexFromGrid].IconType == CharacterSelectIconType.BackUpMonsterSlotPremium)
                    {
                        // Both flags are set. SetUpNewButtons tests PremiumSlotMessage first, so
                        // this yields the buy button rather than the OK message.
                        PremiumSlotMessage = true;
                        LockedStorageSlotMessage = true;
                        CustomUnlockButtonString = Character_MonsterSLots_UnlockedCalculator.GetStringForNextLockedBackUpSlot(hero, CharacterSelectIconType.BackUpMonsterSlotPremium);
                    }
                }
            }
            else
            {
                // Party-row focus: remember the hot-selected slot. Then find the assignment entry
                // x whose stored index equals that slot minus 1, and reuse
                // JustSelectedIndexFromGrid to hold x. With no hot-selected slot, the focus stays
                // at slot 0.
                for (int i = 0; i < MonstersNOGRID.Length; i++)
                {
                    if (MonstersNOGRID[i].HotSelected)
                    {
                        PetMonsterwithFocus = i;

                        for (int x = 0; x < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; x++)
                        {
                            if (i > 0 && hero.PetMonstersAssignToParty_IndexFromPetMonsters[x] == i-1 )
                            {
                                JustSelectedIndexFromGrid = x;
                            }
                        }
                    }
                }

                if (MonstersNOGRID[PetMonsterwithFocus].IconType == CharacterSelectIconType.MonsterSlotActiveLocked)
                {
                    BackUpMonsterMessage = true;
                    CustomUnlockButtonString = Character_MonsterSLots_UnlockedCalculator.GetStringForNextLockedBackUpSlot(hero, CharacterSelectIconType.MonsterSlotActiveLocked);
                }
                else if (MonstersNOGRID[PetMonsterwithFocus].IconType == CharacterSelectIconType.MonsterSlotActiveEmpty)
                {
                    BackUpMonsterMessage = true;
                    CustomUnlockButtonString = SEngine.Localization.Localization.GetText(1020);

                    if (MoreMonstersThanEmptySlots(hero))
                    {
                        CustomUnlockButtonString = SEngine.Localization.Localization.GetText(1021);
                    }
                }


                // Any hot-selected grid icon allows unassigning the focused party slot, unless it
                // is a locked or empty slot, which have already set BackUpMonsterMessage.
                for (int i = 0; i < MonsterGrid.Length; i++)
                {
                    if (MonsterGrid[i].HotSelected)
                    {
                        if (BackUpMonsterMessage == false)
                        {
                            CanUnassign = true;  
                        }
                       
                    }
                }
            }

            // Every unlocked slot yields the same height, so this is that value. Each locked slot
            // removes one button: a length of 4 with one locked slot gives 2.
            float LargestButtonHeight = 0;
            for (int i = 1; i < MonstersNOGRID.Length; i++)
            {
                float CurrentButtonHeight = 0;
                if (MonstersNOGRID[i].IconType == CharacterSelectIconType.MonsterSlotActiveLocked)
                {
                    BtnCount--;
                    continue;
                }
                else
                { 
                    CurrentButtonHeight = CharacterSelect.Largescale * 0.5f * CharacterSelectIcon.HighResFrameRect.Height * 0.8f;
                }

                if (CurrentButtonHeight > LargestButtonHeight)
                {
                    LargestButtonHeight = CurrentButtonHeight;
                }
            }

            UnnasignableMonster_NOGRID_ID = -1;

            if (UseNOGRIDmontersforFocus == true)
            {

                if (CanUnassign)
                {
                    UnnasignableMonster_NOGRID_ID = JustSelectedIndexFromGrid;
                }

            }
            else
            {
             
                // Grid focus: if a party slot is controlled by the selected grid monster, that
                // monster is in the party. The layout collapses to a single unassign button over
                // that slot, and the last matching slot wins.
                for (int i = 0; i < MonstersNOGRID.Length; i++)
                {
                    if (MonstersNOGRID[i].PetMonsterControllerID == JustSelectedIndexFromGrid)
                    {
                        BtnCount = 1;
                        CanUnassign = true;
                        UnnasignableMonster_NOGRID_ID = i;
                    }
                }

             

            }

            bool GotcontinueBool = false;

            // A message layout always uses one centred button.
            if (BackUpMonsterMessage)
            {
                BtnCount = 1;
                GotcontinueBool = true;
            }

            // In party-row mode, a focused slot that is locked or empty also collapses to one
            // centred button.
            if (UseNOGRIDmontersforFocus == true)
            {
                if (BackUpMonsterMessage == true || GotcontinueBool == true)
                {
                    BtnCount = 1;
                }
                else if (MonstersNOGRID[JustSelectedIndexFromGrid].IconType == CharacterSelectIconType.MonsterSlotActiveLocked)
                {
                    BtnCount = 1;
                    GotcontinueBool = true;
                }
                else if (MonstersNOGRID[JustSelectedIndexFromGrid].IconType == CharacterSelectIconType.MonsterSlotActiveEmpty)
                {
                    BtnCount = 1;
                    GotcontinueBool = true;
                }
            }


            // BtnCount can be 0 here, and SetUpNewButtons then builds an empty button array.
            NewPositions = new Vector2[BtnCount];
            PutRatherThanSwap = new bool [BtnCount];

            if (BtnCount > 0)
            {


                // Position priority: an unassign button sits over its slot, a message sits at
                // screen centre, and otherwise there is one button per unlocked slot at that
                // slot's X.
                if (CanUnassign == true && UseNOGRIDmontersforFocus == false)
                {
                    NewPositions[0] = new Vector2(MonstersNOGRID[UnnasignableMonster_NOGRID_ID].TargetLocationAndScale.X, DefaultYHeightForButtons);
                }
                else if (CanUnassign == true)
                {
                    NewPositions[0] = new Vector2(MonstersNOGRID[PetMonsterwithFocus].TargetLocationAndScale.X, DefaultYHeightForButtons);
                    UnnasignableMonster_NOGRID_ID = PetMonsterwithFocus;
                }
                else if (GotcontinueBool == true)
                {
                    NewPositions[0] = new Vector2(Game1.ReferenceScreenRes.X * 0.5f, DefaultYHeightForButtons);
                }
                else
                {
                    float LowestPetButton = 100000;
                    for (int i = 1; i < MonstersNOGRID.Length; i++)
                    {
                        if (MonstersNOGRID[i].IconType == CharacterSelectIconType.MonsterSlotActiveLocked)
                        {
                            continue;
                        }

                        if (LowestPetButton > MonstersNOGRID[i].TargetLocationAndScale.Y - LargestButtonHeight)
                        {
                            LowestPetButton = MonstersNOGRID[i].TargetLocationAndScale.Y - LargestButtonHeight;
                        }
                    }

                    for (int i = 1; i < MonstersNOGRID.Length; i++)
                    {


                        if (MonstersNOGRID[i].IconType == CharacterSelectIconType.MonsterSlotActiveLocked)
                        {
                            continue;
                        }

                        // An empty slot whose assignment entry already holds a monster index is
                        // treated as full. Its icon is changed to full, and it gets the swap label
                        // instead of put.
                        if (MonstersNOGRID[i].IconType == CharacterSelectIconType.MonsterSlotActiveEmpty)
                        {
                            bool HasMonsterWaitingToBeMovedIn = false;

                            for (int x = 0; x < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; x++)
                            {
                                if (hero.PetMonstersAssignToParty_IndexFromPetMonsters[x] > -1)
                                {
                                    if ((i - 1)==x)
                                    {
                                        HasMonsterWaitingToBeMovedIn = true;
                                    }
                                }
                            }

                            if (HasMonsterWaitingToBeMovedIn == true)
                            {
                                PutRatherThanSwap[i-1] = false;
                                MonstersNOGRID[i].IconType = CharacterSelectIconType.MonsterSlotActiveFull;
                            }
                            else
                            {
                                PutRatherThanSwap[i-1] = true;
                            }
                        }
                        else
                        {
                            PutRatherThanSwap[i-1] = false;
                        }

                        NewPositions[i-1] = new Vector2(MonstersNOGRID[i].TargetLocationAndScale.X, DefaultYHeightForButtons);
                    }
                }
            }


            // Start shrinking. When the scale reaches 0, UpdateMonsterSwapButtons builds the
            // buttons stored above.
            LerpingOffScreen = true;
            TargetScale = 0;

        }

        /// <summary>
        /// Counts owned monsters (MonsterID above -1) and assignment entries holding an index
        /// (above -1). It returns true when the first count is larger: 5 owned and 3 assigned gives
        /// true, and 3 and 3 gives false.
        /// </summary>
        private bool MoreMonstersThanEmptySlots(Hero hero)
        {
            bool FittingMonstersToSlots = false;

            int Spaces = 0;
            int MonsterCount = 0;

            for (int i = 0; i < hero.PetMonsters.Length; i++)
            {
                if (hero.PetMonsters[i].MonsterID > -1)
                {
                    MonsterCount++;
                }
            }

            for (int i = 0; i < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
            {
                if (hero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
                {
                    Spaces ++;
                }
            }

            if (Spaces < MonsterCount)
            {
                FittingMonstersToSlots = true;
            }

            return FittingMonstersToSlots;
        }

        /// <summary>
        /// True only when the buttons are fully shrunk and a permanent cycle-off has not been
        /// requested.
        /// </summary>
        public bool IsScaleAtZero()
        {
            bool YesItsZero = false;

            if (CurrentScaleSize == 0 && BlockLerpBackOn == false)
            {
                YesItsZero = true;
            }

            return YesItsZero;
        }

        public void CycleOffButtons()
        {
            CycleOffButtons(false);
        }

        /// <summary>
        /// Shrinks the buttons without requesting a new layout. When the scale reaches 0, Update
        /// still rebuilds from the last layout and targets 3. Because Active is now false, the
        /// scale is not grown and the buttons stay hidden until CycleNewButtons runs again.
        /// </summary>
        internal static void CycleOffButtons(bool CycleOffForever)
        {
            if (CycleOffForever)
            {
                BlockLerpBackOn = true;
            }

            Active = false;
            TargetScale = 0;
            LerpingOffScreen = true;

        }


        /// <summary>
        /// Runs the scale animation, swaps in pending buttons at zero scale and reads taps. It
        /// returns the tapped swap button's index, which is the slot index minus 1. For an unassign
        /// tap it returns UnnasignableMonster_NOGRID_ID - 1 and sets UnassignMonster; otherwise it
        /// returns -1. An OK message tap is consumed but returns -1.
        /// </summary>
        public int UpdateMonsterSwapButtons(float DeltaTime, Player localplayer, Vector2[] MultiTouchTapArray, int SelectedHeroID, out bool UnassignMonster, 
            out bool ActivateBuySlotForDice) 
        {
            int WhichButtonTapped = -1;
            ActivateBuySlotForDice = false;
            UnassignMonster = false;

            if (CurrentScaleSize != TargetScale)
            {

                // Shrinking toward 0 always runs, while growing toward 3 needs Active.
                if (Active || TargetScale == 0)
                {
                    if (CurrentScaleSize != TargetScale)
                    {
                        MathStuff.LerpFloat(DeltaTime * 2, 0.5f, 0.5f, ref LerpTimer,
                        TargetScale, ref CurrentScaleSize);
                    }
                }
            } 

            // A pending layout is applied only once the shrink has finished, so old buttons never
            // change while they are visible.
            if (CurrentScaleSize == TargetScale && LerpingOffScreen == true)
            {
                TargetScale = 3 ;
                // Reset so the grow lerp starts from the beginning rather than from where the
                // shrink timer ended.
                LerpTimer = 0;

                SetUpNewButtons(localplayer);
                LerpingOffScreen = false;
            }


            if (framedbuttons != null)
            {    for (int i = 0; i < framedbuttons.Length; i++)
                {
                    framedbuttons[i].scale = CurrentScaleSize;
                    framedbuttons[i].ButtonText.scale = CurrentScaleSize;
                }
            }

            // Only the first button that reports a tap is processed. Taps while TargetScale is 0
            // (shrinking) are consumed without producing a result.
            if (CurrentScaleSize != 0 && framedbuttons!= null)
            {
                bool Foundbutton = false;

                for (int i = 0; i < framedbuttons.Length; i++)
                {
                    if (Foundbutton == false)
                    {
                        Foundbutton = framedbuttons[i].UpdateButton(MultiTouchTapArray, DeltaTime);
                        if (Foundbutton == true)
                        {
                            if (TargetScale > 0)
                            {
                                if (framedbuttons[i].buttonresult == ButtonResult.SwapMonster)
                                {
                                    WhichButtonTapped = i;
                                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                                }
                                else if (framedbuttons[i].buttonresult == ButtonResult.UnassignMonster)
                                {
                                    WhichButtonTapped = UnnasignableMonster_NOGRID_ID-1;
                                    UnassignMonster = true;
                                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                                }
                                else if (framedbuttons[i].buttonresult == ButtonResult.PemiumMonsterSlot)
                                {
                                    // During any tutorial, the premium button tap is swallowed and
                                    // no purchase is signalled.
                                    if (Game1.tutorialmode == ActiveTutorialMode.None)
                                    {
                                        ActivateBuySlotForDice = true;
                                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                                    }
                                }


                            }
                        }
                    }
                }
            }


            return WhichButtonTapped;
        }


        /// <summary>
        /// Builds the buttons from the pending layout in this order of precedence: empty, unassign,
        /// premium, message, then the swap row. If no layout has ever been computed, the existing
        /// buttons are kept.
        /// </summary>
        public void SetUpNewButtons(Player localplayer)
        {
            if (NewPositions != null)
            {


                if (NewPositions.Length == 0)
                {
                    framedbuttons = new FramedButton[0];
                    return;
                }

                if (CanUnassign == true)
                {
                    framedbuttons = new FramedButton[1];
                    framedbuttons[0] = new FramedButton(ButtonResult.UnassignMonster, NewPositions[0], false, 1, 3, false, 0, false, false, false, false, localplayer);
                    framedbuttons[0].SetButtonText (false, SEngine.Localization.Localization.GetText(1006), "");
                    // Cleared so a later rebuild from the same pending layout does not produce the
                    // unassign button again.
                    CanUnassign = false;
                    framedbuttons[0].SetToAlternateButtonSize(1);

                    return;
                }

                if (PremiumSlotMessage == true)
                {
                    framedbuttons = new FramedButton[1];
                    // Centred horizontally regardless of the stored X, and only the stored Y is
                    // used.
                    framedbuttons[0] = new FramedButton(ButtonResult.PemiumMonsterSlot, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, NewPositions[0].Y)
                        , false, 1, 3, false, 0, false, false, false, false, localplayer);
                    framedbuttons[0].SetButtonText(false, CustomUnlockButtonString, "");

                    framedbuttons[0].DrawRect.Width = 170;
                    framedbuttons[0].FlashingText = true;
                    return;
                }
                

                if (BackUpMonsterMessage == true || LockedStorageSlotMessage == true)
                {
                   
                        

                    framedbuttons = new FramedButton[1];
                    framedbuttons[0] = new FramedButton(ButtonResult.OK, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, NewPositions[0].Y)
                        , false, 1, 3, false, 0, false, false, false, false, localplayer);
                    framedbuttons[0].SetButtonText(false, CustomUnlockButtonString , "");
                    
                    framedbuttons[0].DrawRect.Width = 170;
                    framedbuttons[0].SetButtonType(false);
                    return;
                }


                // Swap row: one button per pending position. It is labelled "put" (1019) for an
                // empty slot and "swap" (1018) otherwise.
                framedbuttons = new FramedButton[NewPositions.Length];

                for (int i = 0; i < framedbuttons.Length; i++)
                {
                    framedbuttons[i] = new FramedButton(ButtonResult.SwapMonster, NewPositions[i], false, 1, 3, false, 0, false, false, false, false,localplayer);
                    if (PutRatherThanSwap[i] == true )
                    {
                        framedbuttons[i].SetButtonText(false, SEngine.Localization.Localization.GetText(1019),"");
                     
                    }
                    else
                    {
                        framedbuttons[i].SetButtonText(false, SEngine.Localization.Localization.GetText(1018), "");
                        
                    }

                    framedbuttons[i].SetToAlternateButtonSize(2);
                }
            }
        }



        /// <summary>
        /// Draws the current buttons at whatever scale Update last applied, so zero-scale buttons
        /// are still passed to DrawButton.
        /// </summary>
        public void DrawMonsterSwapButtons(SpriteFont GameFont, Texture2D SpriteSheet,
         SpriteBatch pointspritebatch, Vector2 Offset)
        {
            if (framedbuttons != null)
            {
                for (int i = 0; i < framedbuttons.Length; i++)
                {
                    framedbuttons[i].DrawButton(pointspritebatch, SpriteSheet, GameFont,
                        SpriteSheet, pointspritebatch, Offset,Sengine.UltraWideSreenDownardsMultiplier);
                }
            }
        }

    }
}
