/*
 * Builds and runs the row of framed buttons for the dice slot picked on the customization screen,
 * next to a dicopedia button that describes that slot. CreateButtons finds which primary or backup
 * dice has DiceSelectedForSwap and classifies the slot through GetButtonCount. It then fills
 * DiceSwapButtons with either one message or unassign button, or one swap button per usable
 * primary slot, and stores each button's slot index in the static parallel array.
 * NewDiceTap_LerpOffScreen starts a shrink; UpdateButtons animates CurrentScaleSize, rebuilds the
 * buttons when the shrink reaches zero, grows them back and polls taps. LerpOffScreen shrinks the
 * buttons without rebuilding them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace PixelDice
{
    internal class Customization_DiceSwapButtons
    {
        /// <summary>
        /// Created by CreateButtons when missing and replaced once it reports IsNowOffScreen;
        /// updated and drawn before the swap buttons, through null-conditional calls.
        /// </summary>
        public PixelDice.DiceOPedia.DicopediaButton DicopediaButton;

        /// <summary>
        /// Parallel to DiceSwapButtons: entry i is the slot index that button i acts on, or -1 for
        /// buttons that only show a message. It is reallocated on each CreateButtons and, being
        /// static, is shared by every instance.
        /// </summary>
        internal static int[] IDofDiceinChatracterListForThisButtonID;

        /// <summary>
        /// Index of the last button UpdateButtons polled in its most recent pass; see the note
        /// there on what it holds when nothing was hit.
        /// </summary>
        internal static int LastButtonPressed;

        /// <summary>
        /// Animated scale shared by all buttons; 0 means collapsed, and while it is 0 UpdateButtons
        /// takes no input.
        /// </summary>
        private float CurrentScaleSize;

        /// <summary>
        /// Value CurrentScaleSize lerps toward: 0 to collapse, DefaultTargetScale after a rebuild.
        /// </summary>
        private float TargetScale;

        /// <summary>
        /// Keeps the lerp running in UpdateButtons until CurrentScaleSize equals TargetScale
        /// exactly.
        /// </summary>
        private bool LerpActive;
        private static float DefaultTargetScale = 3.0f;

        public FramedButton[] DiceSwapButtons;

        /// <summary>
        /// True while the list of per-slot swap buttons is shown, which halves the button scale in
        /// SetButtonScale.
        /// </summary>
        private bool SmallRelativeButtonScale = false;

        /// <summary>
        /// Set by NewDiceTap_LerpOffScreen so that a collapse ends in a rebuild and regrow; cleared
        /// by LerpOffScreen so that the buttons stay collapsed.
        /// </summary>
        private bool WillScaleBackUp = false;

        /// <summary>
        /// Passed by reference to MathStuff.LerpFloat on every animated frame.
        /// </summary>
        private float LerpTimer;

        /// <summary>
        /// Chooses whether CreateButtons looks in the backup row or the primary row for the
        /// selected dice.
        /// </summary>
        internal static bool BackUpDiceSlotWasTappedRatherThanPrimary = false;

        /// <summary>
        /// Slot index of the tap that last started a rebuild, -1 until the first one. Together with
        /// LastActivatedDiceSlotWasBackUpRatherThanPrimary, it lets NewDiceTap_LerpOffScreen ignore
        /// repeat taps on the same slot.
        /// </summary>
        public int LastActivatedDiceSlotTappedIndex = -1;

        private bool LastActivatedDiceSlotWasBackUpRatherThanPrimary;

        /// <summary>
        /// Rebuilds DiceSwapButtons and the index array from scratch for the current selection, and
        /// sets the dicopedia button's dice type, element and unlock level. UpdateButtons calls it
        /// once a collapse reaches zero. battledata must belong to the hero or pet being
        /// customized, because GetButtonCount indexes it with the selected slot.
        /// </summary>
        public void CreateButtons(Player localplayer, int SelectedHeroID, int SelectedMonsterControllerID, Dice[] PrimaryDiceList, Dice[] BackUpDiceList, BattleData battledata)
        {
            // Stays -1 when no dice in the inspected row is selected. If several are selected, the
            // last one in list order wins, since the loops never break.
            int SelectedDiceIndex = -1;

            SmallRelativeButtonScale = false;

            {
                // A dicopedia button that has finished leaving the screen is dropped, and a fresh
                // one is built for the new selection.
                bool makenew = false;
                if (DicopediaButton != null)
                {
                    if (DicopediaButton.IsNowOffScreen == true)
                    {
                        makenew = true;
                    }
                }
                if (DicopediaButton == null || makenew == true)
                {
                    DicopediaButton = new DiceOPedia.DicopediaButton(localplayer);
                }
            }
            bool ShowExtrapolated = false;
            bool MonsterThatHasntBeenCollapsed = false;

            if (BackUpDiceSlotWasTappedRatherThanPrimary == true)
            {
                for (int b = 0; b < BackUpDiceList.Length; b++)
                {
                    if (BackUpDiceList[b].DiceSelectedForSwap == true)
                    {
                        SelectedDiceIndex = b;
                        DicopediaButton.selecteddicetypeinCustomizationScreen = BackUpDiceList[b].dicetype;

                        int OpenEndedCharacterandOrMonsterID = -1;
                        // The pet controller index is read from CharacterSelect, not from the
                        // SelectedMonsterControllerID parameter.
                        int MonsterControllerIndex = CharacterSelect.SelectedPetMonsterControllerID;

                        if (MonsterControllerIndex > -1)
                        {
                            if (localplayer.heroes[SelectedHeroID].PetMonsters.Length > MonsterControllerIndex)
                            {
                                if (localplayer.heroes[SelectedHeroID].PetMonsters[MonsterControllerIndex] != null)
                                {
                                    if (localplayer.heroes[SelectedHeroID].PetMonsters[MonsterControllerIndex].petmonster != null)
                                    {
                                        OpenEndedCharacterandOrMonsterID = localplayer.heroes[SelectedHeroID].PetMonsters[MonsterControllerIndex].petmonster.TemplateCharacterArrayIndexID;
                                    }
                                }
                            }
                        }
                        if (OpenEndedCharacterandOrMonsterID == -1)
                        {
                            OpenEndedCharacterandOrMonsterID = 0;
                        }

                        // Backup slots use their own default unlock level for the selected hero or
                        // pet; a result of -1 is shown as level 0.
                        DicopediaButton.LevelUnlocckedAt = DiceUnlockingCalculator.GetDefaultBackUpDiceSlotUnlockLevel(SelectedDiceIndex, Game1.HeroSelectedForCustomizationRatherThanMonster, localplayer.heroes[SelectedHeroID], MonsterControllerIndex);

                        if (DicopediaButton.LevelUnlocckedAt == -1)
                        {
                            DicopediaButton.LevelUnlocckedAt = 0;
                        }
                        DicopediaButton.elementforselectedDice = BackUpDiceList[b].elementForDice;
                    }
                }
            }
            else
            {
                for (int a = 0; a < PrimaryDiceList.Length; a++)
                {
                    if (PrimaryDiceList[a].DiceSelectedForSwap == true)
                    {
                        SelectedDiceIndex = a;

                        int MonsterControllerIndex = CharacterSelect.SelectedPetMonsterControllerID;

                        // A primary slot takes the primary-slot unlock rule of the selected hero,
                        // or of the selected pet, as CheckDiceSlotsUnlocked does.
                        if (Game1.HeroSelectedForCustomizationRatherThanMonster)
                        {
                            DicopediaButton.LevelUnlocckedAt = DiceUnlockingCalculator.GetDiceSlotUnlockLevel(SelectedDiceIndex, true, localplayer.heroes[SelectedHeroID], -1);
                        }
                        else if (MonsterControllerIndex > -1)
                        {
                            DicopediaButton.LevelUnlocckedAt = DiceUnlockingCalculator.GetDiceSlotUnlockLevel(SelectedDiceIndex, false, localplayer.heroes[SelectedHeroID].PetMonsters[MonsterControllerIndex].petmonster, MonsterControllerIndex);
                        }

                        // A -1 from the calculator is shown as 0. When neither branch above runs,
                        // LevelUnlocckedAt keeps its previous value.
                        if (DicopediaButton.LevelUnlocckedAt == -1)
                        {
                            DicopediaButton.LevelUnlocckedAt = 0;
                        }
                        DicopediaButton.selecteddicetypeinCustomizationScreen = PrimaryDiceList[a].dicetype;
                        DicopediaButton.elementforselectedDice = PrimaryDiceList[a].elementForDice;
                    }
                }
            }
           

            // Each flag selects one branch of the button chain below; only the first true flag in
            // that chain takes effect.
            bool DisplayLockedDiceSlotButton = false;
            bool DisplayLevelDependendUnlock = false;
            bool DisplayNoDices = false;
            int ButtonCount = 0;
            bool DisplayUnassign = false;
            bool BuyPlansDiceSlot = false;
            bool CraftDiceFromPurchasedPlansSlot = false;

            if (Game1.HeroSelectedForCustomizationRatherThanMonster == true)
            {
                // The out parameters arrive under other names: LockedToCharacter becomes
                // MonsterThatHasntBeenCollapsed, Locked becomes DisplayLockedDiceSlotButton,
                // EmptySlot becomes DisplayNoDices and Unnasign becomes DisplayUnassign.
                // PutDiceToEmptySlot becomes ShowExtrapolated, which GetButtonCount always leaves
                // false.
                GetButtonCount(battledata, out ShowExtrapolated, out MonsterThatHasntBeenCollapsed, out DisplayLockedDiceSlotButton, out DisplayNoDices, out DisplayUnassign, out ButtonCount, SelectedDiceIndex, BackUpDiceSlotWasTappedRatherThanPrimary, out BuyPlansDiceSlot, out CraftDiceFromPurchasedPlansSlot);
            }
            else
            {
                GetButtonCount(battledata, out ShowExtrapolated, out MonsterThatHasntBeenCollapsed, out DisplayLockedDiceSlotButton, out DisplayNoDices, out DisplayUnassign, out ButtonCount, SelectedDiceIndex, BackUpDiceSlotWasTappedRatherThanPrimary, out BuyPlansDiceSlot, out CraftDiceFromPurchasedPlansSlot);
            }

            // Plan states get no swap buttons. Crafting sets BuyPlansDiceSlot and is kept out of
            // the swap list by its own flag, while buying sets ShowExtrapolated, which keeps it
            // out too. The array is left empty, and the dicopedia button carries the PlansReady or
            // PlansPurchased type.
            if (CraftDiceFromPurchasedPlansSlot == true)
            {
                ButtonCount = 0;
                BuyPlansDiceSlot = true;
            }
            else if (BuyPlansDiceSlot == true)
            {
                ButtonCount = 0;
                ShowExtrapolated = true;
            }

            // A locked primary slot shows the level-based hint from CheckDiceSlotsUnlocked; only
            // backup slots keep the locked branch that uses CheckBackUpDiceUnlcoked.
            if (BackUpDiceSlotWasTappedRatherThanPrimary == false)
            {
                if (DisplayLockedDiceSlotButton == true)
                {
                    DisplayLevelDependendUnlock = true;
                    DisplayLockedDiceSlotButton = false;
                }
            }

            // Called on every rebuild, whatever state the slot is in.
            CharacterSelect.characterlevelbar.LerpOnScreen();

            // Sized from ButtonCount, which is 0 or 1 here; the swap-list branch reallocates both
            // arrays to its own count.
            DiceSwapButtons = new FramedButton[ButtonCount];
            IDofDiceinChatracterListForThisButtonID = new int[ButtonCount];

            // Anchor for single buttons: 21.5% of the reference width across and 480 down, so a
            // 1920-wide reference gives x = 412.8. Swap-list buttons reuse only its Y.
            Vector2 checkliftPos = new Vector2(Game1.ReferenceScreenRes.X * 0.215f, 480);

            // Primary slot below NumberOfDiceLockedToCharacter: a flashing error button with fixed
            // localized text and no slot to act on.
            if (MonsterThatHasntBeenCollapsed == true)
            {
                DiceSwapButtons[0] = new FramedButton(ButtonResult.Error, checkliftPos, false, 1, 3.0f, false, 0, false, false, false, false, localplayer);
                DiceSwapButtons[0].SetButtonText(true, SEngine.Localization.Localization.GetText(1048), SEngine.Localization.Localization.GetText(1049));
                DiceSwapButtons[0].SetToAlternateButtonSize(1);
                DiceSwapButtons[0].SetToError();

                DiceSwapButtons[0].GoldenFlashingText = true;

                IDofDiceinChatracterListForThisButtonID[0] = -1;
            }
            else if (DisplayLockedDiceSlotButton == true)
            {
                // Backup slot still locked: the dicopedia shows the Locked type, and the button
                // text comes from the backup unlock check.
                DicopediaButton.selecteddicetypeinCustomizationScreen = DiceType.Locked;

                DiceSwapButtons[0] = new FramedButton(ButtonResult.Error, checkliftPos, false, 1, 3.0f, false, 0, false, false, false, false, localplayer);
                DiceUnlockingCalculator.CheckBackUpDiceUnlcoked(battledata, out string UnlockedDiceSlot_Title, out string UnlockedDiceSlot_subTitle, localplayer.heroes[SelectedHeroID], Game1.HeroSelectedForCustomizationRatherThanMonster, SelectedMonsterControllerID, SelectedDiceIndex);
                DiceSwapButtons[0].SetButtonText(true, UnlockedDiceSlot_Title, UnlockedDiceSlot_subTitle);
                DiceSwapButtons[0].SetToAlternateButtonSize(4);
                DiceSwapButtons[0].SetToAlternateButtonSize(1);

                IDofDiceinChatracterListForThisButtonID[0] = -1;
            }
            else if (DisplayLevelDependendUnlock == true)
            {
                // Locked primary slot, redirected here by the check above.
                DicopediaButton.selecteddicetypeinCustomizationScreen = DiceType.Locked;

                DiceSwapButtons[0] = new FramedButton(ButtonResult.Error, checkliftPos, false, 1, 3.0f, false, 0, false, false, false, false, localplayer);
                DiceUnlockingCalculator.CheckDiceSlotsUnlocked(battledata, out string SuggestedUnlock_Title, out string SuggestedUnlock_SubTitle, localplayer.heroes[SelectedHeroID], Game1.HeroSelectedForCustomizationRatherThanMonster, SelectedMonsterControllerID, SelectedDiceIndex);
                DiceSwapButtons[0].SetButtonText(true, SuggestedUnlock_Title, SuggestedUnlock_SubTitle);
                DiceSwapButtons[0].SetToAlternateButtonSize(4);
                DiceSwapButtons[0].SetToAlternateButtonSize(1);

                IDofDiceinChatracterListForThisButtonID[0] = -1;
            }
            else if (DisplayNoDices == true)
            {
                // Empty primary slot: a ButtonResult.None message button, with the dicopedia
                // showing EmptySlot.
                DicopediaButton.selecteddicetypeinCustomizationScreen = DiceType.EmptySlot;

                DiceSwapButtons[0] = new FramedButton(ButtonResult.None, checkliftPos, false, 1, 3.0f, false, 0, false, false, false, false, localplayer);
                DiceSwapButtons[0].SetButtonText(true, SEngine.Localization.Localization.GetText(1007), SEngine.Localization.Localization.GetText(1008));
                DiceSwapButtons[0].SetToAlternateButtonSize(1);

                IDofDiceinChatracterListForThisButtonID[0] = -1;
            }
            else if (DisplayUnassign == true)
            {
                // A filled slot that can be emptied gets one Dice_Unnasign button.
                DiceSwapButtons[0] = new FramedButton(ButtonResult.Dice_Unnasign, checkliftPos, false, 1, 3.0f, false, 0, false, false, false, false, localplayer);
                DiceSwapButtons[0].SetButtonText(false, SEngine.Localization.Localization.GetText(1006), "");

                // For a primary slot the button targets the selected index. For a backup slot it
                // targets that entry's SlotAssignedTo, read from the battledata of the hero or of
                // the selected pet.
                IDofDiceinChatracterListForThisButtonID[0] = SelectedDiceIndex;
                if (BackUpDiceSlotWasTappedRatherThanPrimary == true)
                {
                    if (Game1.HeroSelectedForCustomizationRatherThanMonster == true)
                    {
                        IDofDiceinChatracterListForThisButtonID[0] = localplayer.heroes[SelectedHeroID].battledata.sDiceStatus[SelectedDiceIndex].SlotAssignedTo;
                    }
                    else
                    {
                        IDofDiceinChatracterListForThisButtonID[0] = localplayer.heroes[SelectedHeroID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.sDiceStatus[SelectedDiceIndex].SlotAssignedTo;
                    }
                }

                DiceSwapButtons[0].SetToAlternateButtonSize(1);
            }
            else if (ShowExtrapolated == false && CraftDiceFromPurchasedPlansSlot == false)
            {
                bool ForceError = false;
                int NumberOfDicelockedToChar = 0;

                if (Game1.HeroSelectedForCustomizationRatherThanMonster == true)
                {
                    NumberOfDicelockedToChar = localplayer.heroes[SelectedHeroID].battledata.NumberOfDiceLockedToCharacter;
                }
                else
                {
                    NumberOfDicelockedToChar = localplayer.heroes[SelectedHeroID].PetMonsters[SelectedMonsterControllerID].petmonster.battledata.NumberOfDiceLockedToCharacter;
                }

                // The first pass counts primary slots holding anything other than Locked or None
                // at or beyond the locked-to-character count. Example: five slots, slot 3 Locked
                // and two locked to the character; only slots 2 and 4 count, giving 2.
                int count = 0;

                for (int a = 0; a < PrimaryDiceList.Length; a++)
                {
                    if (PrimaryDiceList[a].dicetype != DiceType.Locked && PrimaryDiceList[a].dicetype != DiceType.None)
                    {
                        if (NumberOfDicelockedToChar <= a)
                        {
                            count++;
                        }
                    }
                }

                // With no usable slot the arrays are left as they were, and after the second pass
                // they are replaced by a single error button.
                if (count == 0)
                {
                    ForceError = true;
                }
                else
                {
                    DiceSwapButtons = new FramedButton[count];
                    IDofDiceinChatracterListForThisButtonID = new int[count];
                }

                // The second pass applies the same test, so it fills exactly count buttons. Each
                // button sits under its primary dice's X and records that slot index.
                count = 0;
                for (int a = 0; a < PrimaryDiceList.Length; a++)
                {
                    if (PrimaryDiceList[a].dicetype != DiceType.Locked && PrimaryDiceList[a].dicetype != DiceType.None)
                    {
                        if (NumberOfDicelockedToChar > a)
                        {
                            continue;
                        }
                        // An EmptySlot target becomes PutDice with its own text; any other dice
                        // becomes Dice_Swap.
                        ButtonResult txb = ButtonResult.Dice_Swap;

                        if (PrimaryDiceList[a].dicetype == DiceType.EmptySlot || PrimaryDiceList[a].dicetype == DiceType.None)
                        {
                            txb = ButtonResult.PutDice;
                        }

                        DiceSwapButtons[count] = new FramedButton(txb, new Vector2(PrimaryDiceList[a].vLocation.X, checkliftPos.Y), false, 1, 0f, false, 0, false, false, false, false, localplayer);
                        IDofDiceinChatracterListForThisButtonID[count] = a;
                        DiceSwapButtons[count].SetButtonText(false, SEngine.Localization.Localization.GetText(1018), "");

                        if (txb == ButtonResult.PutDice)
                        {
                            DiceSwapButtons[count].SetButtonText(false, SEngine.Localization.Localization.GetText(1019), "");
                        }

                        DiceSwapButtons[count].SetToAlternateButtonSize(0);
                        count++;
                    }
                    // Set on every pass that isn't skipped, which makes list buttons half-size;
                    // the error fallback clears it again.
                    SmallRelativeButtonScale = true;
                }

                if (ForceError == true)
                {
                    DiceSwapButtons = new FramedButton[1];
                    IDofDiceinChatracterListForThisButtonID = new int[1];

                    DiceSwapButtons[0] = new FramedButton(ButtonResult.Error, checkliftPos, false, 1, 0f, false, 0, false, false, false, false, localplayer);
                    DiceSwapButtons[0].SetButtonText(true, SEngine.Localization.Localization.GetText(1022), SEngine.Localization.Localization.GetText(1023));
                    DiceSwapButtons[0].SetToAlternateButtonSize(1);
                    DiceSwapButtons[0].SetToError();
                    IDofDiceinChatracterListForThisButtonID[0] = -1;
                    SmallRelativeButtonScale = false;
                }
            }
            // Applies the current animated scale, possibly zero, to the newly built buttons.
            SetButtonScale();
        }

        /// <summary>
        /// Classifies the selected slot into flags and a button count. A primary slot is tested in
        /// order for EmptySlot, Locked and an index below NumberOfDiceLockedToCharacter, and
        /// otherwise offers unassign; with no selection everything stays false and the count is 0.
        /// The bool parameter hides the static field of the same name.
        /// </summary>
        private void GetButtonCount(BattleData battledata, out bool PutDiceToEmptySlot, out bool LockedToCharacter, out bool Locked, out bool EmptySlot, out bool Unnasign, out int ButtonCount, int SelectedDiceIndex, bool BackUpDiceSlotWasTappedRatherThanPrimary, out bool BuyPlansDiceSlot, out bool CraftDiceFromPurchasedPlansSlot)
        {
            PutDiceToEmptySlot = false;
            BuyPlansDiceSlot = false;
            CraftDiceFromPurchasedPlansSlot = false;
            Locked = false;
            EmptySlot = false;
            Unnasign = false;
            ButtonCount = 0;
            LockedToCharacter = false;

            bool backUpDiceSlotWasTappedRatherThanPrimary = BackUpDiceSlotWasTappedRatherThanPrimary;

            if (BackUpDiceSlotWasTappedRatherThanPrimary == false)
            {
                if (SelectedDiceIndex != -1)
                {
                    if (battledata.ActiveDiceList[SelectedDiceIndex] == DiceType.EmptySlot)
                    {
                        EmptySlot = true;
                        ButtonCount = 1;
                    }
                    else if (battledata.ActiveDiceList[SelectedDiceIndex] == DiceType.Locked)
                    {
                        Locked = true;
                        ButtonCount = 1;
                    }
                    else if (SelectedDiceIndex < battledata.NumberOfDiceLockedToCharacter)
                    {
                        LockedToCharacter = true;
                        ButtonCount = 1;
                    }
                    else
                    {
                        ButtonCount = 1;
                        Unnasign = true;
                    }
                }
            }

            // A backup slot needs a valid SelectedDiceIndex, because sDiceStatus is indexed with
            // it directly.
            if (backUpDiceSlotWasTappedRatherThanPrimary == true)
            {
                if (battledata.sDiceStatus[SelectedDiceIndex].dicestatus == DiceStatus.Locked)
                {
                    Locked = true;
                    ButtonCount = 1;
                }
                else if (battledata.sDiceStatus[SelectedDiceIndex].dicestatus == DiceStatus.PlansAvailableTobuy)
                {
                    DicopediaButton.selecteddicetypeinCustomizationScreen = DiceType.PlansReady;
                    Locked = false;
                    BuyPlansDiceSlot = true;
                    ButtonCount = 0;
                }
                else if (battledata.sDiceStatus[SelectedDiceIndex].dicestatus == DiceStatus.Unlocked_PlansPurchased)
                {
                    DicopediaButton.selecteddicetypeinCustomizationScreen = DiceType.PlansPurchased;
                    Locked = false;
                    CraftDiceFromPurchasedPlansSlot = true;
                    ButtonCount = 0;
                }
                else if (battledata.sDiceStatus[SelectedDiceIndex].SlotAssignedTo != -1)
                {
                    Unnasign = true;
                    ButtonCount = 1;
                }
                else if (battledata.sDiceStatus[SelectedDiceIndex].dicestatus != DiceStatus.Unlocked_PlansPurchased)
                {
                    if (battledata.sDiceStatus[SelectedDiceIndex].SlotAssignedTo != -1)
                    {
                        ButtonCount = 1;
                        Unnasign = true;
                    }
                    else
                        ButtonCount = 1;
                }
            }
        }

        /// <summary>
        /// Collapses the buttons to scale 0 and keeps them there, because WillScaleBackUp is
        /// cleared; it also sends the dicopedia button off, so that button must already exist.
        /// </summary>
        public void LerpOffScreen()
        {
            TargetScale = 0;
            WillScaleBackUp = false;
            LerpActive = true;
            DicopediaButton.LerpOffScreen();
        }

        /// <summary>
        /// Starts a collapse, rebuild and regrow unless the tap repeats the last activated slot. If
        /// that slot is in the same row as this tap and is still selected for swap, nothing happens
        /// unless ForceAutoTap is set; a tap in the other row always restarts.
        /// </summary>
        public void NewDiceTap_LerpOffScreen(Dice[] PrimaryDiceList, Dice[] BackUpDiceList, bool backUpDiceSlotWasTappedRatherThanPrimary,bool ForceAutoTap=false)
        {
            bool startLerp = true;

            if (LastActivatedDiceSlotTappedIndex != -1)
            {
                if (backUpDiceSlotWasTappedRatherThanPrimary == true)
                {
                    if (LastActivatedDiceSlotWasBackUpRatherThanPrimary == true)
                    {
                        if (LastActivatedDiceSlotTappedIndex < BackUpDiceList.Length)
                        {
                            if (BackUpDiceList[LastActivatedDiceSlotTappedIndex].DiceSelectedForSwap == true)
                            {
                                if (ForceAutoTap == false)
                                {
                                    startLerp = false;
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (LastActivatedDiceSlotWasBackUpRatherThanPrimary == false)
                    {
                        if (LastActivatedDiceSlotTappedIndex < PrimaryDiceList.Length)
                        {
                            if (PrimaryDiceList[LastActivatedDiceSlotTappedIndex].DiceSelectedForSwap == true)
                            {
                                if (ForceAutoTap == false)
                                {
                                    startLerp = false;
                                }
                            }
                        }
                    }
                }
            }


            if (startLerp == true)
            {
                // Records the row and the last selected slot in it; if nothing in that row is
                // selected, the previous index is kept.
                LastActivatedDiceSlotWasBackUpRatherThanPrimary = backUpDiceSlotWasTappedRatherThanPrimary;

                if (backUpDiceSlotWasTappedRatherThanPrimary == true)
                {
                    for (int a = 0; a < BackUpDiceList.Length; a++)
                    {
                        if (BackUpDiceList[a].DiceSelectedForSwap == true)
                        {
                            LastActivatedDiceSlotTappedIndex = a;
                        }
                    }
                }
                else
                {
                    for (int a = 0; a < PrimaryDiceList.Length; a++)
                    {
                        if (PrimaryDiceList[a].DiceSelectedForSwap == true)
                        {
                            LastActivatedDiceSlotTappedIndex = a;
                        }
                    }
                }

                // UpdateButtons sees WillScaleBackUp and rebuilds once the scale reaches 0.
                TargetScale = 0;
                WillScaleBackUp = true;
                LerpActive = true;
            }
        }

        /// <summary>
        /// Advances the scale animation, rebuilds when a collapse reaches zero, and polls taps.
        /// Returns true when a button reported a hit, and TouchedIndex and buttonresult then name
        /// that button. It needs the same hero, pet and dice lists as CreateButtons, because it may
        /// call it.
        /// </summary>
        public bool UpdateButtons(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, int SelectedHeroID, int SelectedMonsterControllerID, Dice[] PrimaryDiceList, Dice[] BackUpDiceList, out int TouchedIndex, out ButtonResult buttonresult, SpriteFont GameFont)
        {
            DicopediaButton?.UpdateDiceoediaButton(MultiTouchTapArray, DeltaTime, GameFont, localplayer);
            bool IswithinButtonRegion = false;
            buttonresult = ButtonResult.None;

            int TouchedIndexer = -1;

            // Runs while the scale differs from its target or a lerp has just been started; each
            // step uses twice DeltaTime.
            if (TargetScale != CurrentScaleSize || LerpActive == true)
            {
                MathStuff.LerpFloat(DeltaTime * 2f, 0.5f, 0.5f, ref LerpTimer, TargetScale, ref CurrentScaleSize);
                SetButtonScale();
                // An exact zero ends the collapse. The buttons are rebuilt for the current
                // selection with that character's battledata, and the target returns to 3.0 so
                // they grow back.
                if (WillScaleBackUp == true && CurrentScaleSize == 0)
                {
                    if (Game1.HeroSelectedForCustomizationRatherThanMonster == true)
                    {
                        CreateButtons(localplayer, SelectedHeroID, SelectedMonsterControllerID, PrimaryDiceList, BackUpDiceList, localplayer.heroes[SelectedHeroID].battledata);
                    }
                    else
                    {
                        CreateButtons(localplayer, SelectedHeroID, SelectedMonsterControllerID, PrimaryDiceList, BackUpDiceList, localplayer.heroes[SelectedHeroID].PetMonsters[SelectedMonsterControllerID].petmonster.battledata);
                    }

                    TargetScale = DefaultTargetScale;
                }

                if (LerpActive == true)
                {
                    if (TargetScale == CurrentScaleSize)
                    {
                        LerpActive = false;
                    }
                }
            }

            // No input while collapsed. Polling stops at the first button that reports a hit, so
            // later buttons aren't updated that frame. If none hits, TouchedIndex,
            // LastButtonPressed and buttonresult hold the last button polled, so callers must
            // check the return value.
            if (CurrentScaleSize > 0)
            {
                if (DiceSwapButtons != null)
                {
                    for (int a = 0; a < DiceSwapButtons.Length; a++)
                    {
                        if (IswithinButtonRegion == false)
                        {
                            IswithinButtonRegion = DiceSwapButtons[a].UpdateButton(MultiTouchTapArray, DeltaTime, DiceOPedia.DicopediaButton.VerticalDiceopediaOffset);
                            LastButtonPressed = a;
                            TouchedIndexer = a;
                            buttonresult = DiceSwapButtons[a].buttonresult;
                        }
                    }
                }
            }

            TouchedIndex = TouchedIndexer;

            return IswithinButtonRegion;
        }

        /// <summary>
        /// Button scale is CurrentScaleSize × 2.2, halved to 1.1 for the swap list, × the
        /// ultra-wide multiplier; text uses 1.2 in place of 2.2. At the default 3.0 with a
        /// multiplier of 1, list buttons get 3.3 and text 3.6.
        /// </summary>
        void SetButtonScale()
        {
            float MultiplyerOfDiceScale = 1;
            float TextScale = 1;
            if (DiceSwapButtons != null)
            {
                for (int a = 0; a < DiceSwapButtons.Length; a++)
                {
                    TextScale = 1.2f;

                    MultiplyerOfDiceScale = 2.2f;
                    if (SmallRelativeButtonScale == true)
                        MultiplyerOfDiceScale *= 0.5f;
                    DiceSwapButtons[a].scale = CurrentScaleSize * MultiplyerOfDiceScale * Sengine.UltraWideSreenDownardsMultiplier;
                    DiceSwapButtons[a].ButtonText.scale = CurrentScaleSize * TextScale * Sengine.UltraWideSreenDownardsMultiplier;
                }
            }
        }

        /// <summary>
        /// Draws the dicopedia button first, then each non-null swap button shifted by the
        /// dicopedia vertical offset.
        /// </summary>
        public void DrawDiceSwapButtons(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet, Game1 Game1Instance)
        {
            DicopediaButton?.DrawDiceOpediaButton(pointspritebatch, SpriteSheet, GameFont, HUDSheet, Game1Instance);

            if (DiceSwapButtons != null)
            {
                for (int a = 0; a < DiceSwapButtons.Length; a++)
                {
                    if (DiceSwapButtons[a] != null)
                        DiceSwapButtons[a].DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, DiceOPedia.DicopediaButton.VerticalDiceopediaOffset, Sengine.UltraWideSreenDownardsMultiplier);
                }
            }
        }

    }
}
