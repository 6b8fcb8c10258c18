/*
 * Runs a cryo screen in which the selected hero's bonded pet monsters are frozen into the shared
 * `Player.MonsterCatcherMonstersStored` list, thawed back into an empty slot, or swapped with a
 * stored one. The constructor and `SetNewScrollers` build the frames, back button, both scrollers,
 * the freeze button and the confirmation dialog from the player's current data. Each frame,
 * `UpdateMonsterSwapManager` routes taps. An open confirmation dialog takes them first. Otherwise
 * the freeze button opens either that dialog (swap or thaw) or a premium purchase pop-up (freeze).
 * A confirmed or bought action calls `DoFreezeOrSwapOrThaw`, which moves the monster data, saves
 * the player and starts the freeze overlay; when the overlay reports a new scroll, the scrollers
 * are rebuilt.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.Overworld;

namespace PixelDice.ShopInterirors.CryoBuilding
{
    /// <summary>
    /// Holds the whole cryo screen state for one hero, and expects `UpdateMonsterSwapManager` and
    /// `DrawMonsterSwapManager` to be called once per frame with the same hero index that was given
    /// to the constructor.
    /// </summary>
    class MonsterSwapManager
    {

        Hero_MonsterScroller monsterscroller;
        CryoTopFrame cryotopframe;
        CryoBaseFrame cryobaseframe;
        LerpHandler_Float FrameLerper;
        BackOKButton backbutton;
        FreezeButton freezebutton;
        FreezeOverLay freezeoverlay;
        /// <summary>
        /// Set at the end of every `DoFreezeOrSwapOrThaw` call and cleared when the overlay's
        /// update reports it is finished. While set, the freeze button is not updated and the back
        /// button result is forced to false.
        /// </summary>
        bool DoingFreeze;
        Vector3 SecondaryColourOfSelectedMonster;
        int SelectedMonsterID;
        InGamePremiumPurchase premiumpurchase;
        CryoConfirmationManager cryoconfirmationmanager;

        /// <summary>
        /// Set whenever the freeze button is tapped, and cleared on the first frame in which no
        /// premium pop-up is active. While it is set, the scrollers and the back button are not
        /// updated.
        /// </summary>
        public bool WaitingForInAppPuchase;
        /// <summary>
        /// Set when the premium pop-up reports a purchase, and cleared again on the frame the
        /// pop-up is gone.
        /// </summary>
        bool PlayereMadePurchase;

        FrozenMonsterScroller frozenmonsterscroller;

        public MonsterSwapManager(Player localplayer,int SelectedLocalPlayeID)
        {   
            PlayereMadePurchase = false;
            WaitingForInAppPuchase = false;
            backbutton = new BackOKButton(localplayer);
            backbutton.Back_OKButton.SetButtonType(true);

            cryotopframe = new CryoTopFrame();
            cryobaseframe = new CryoBaseFrame();
            FrameLerper = new LerpHandler_Float();
            // The close branch in the update compares `TargetValue` with -768, so the second
            // argument is the value being moved to. Here the frames start 768 away and slide in to
            // 0.
            FrameLerper.SetLerp(true, 0, -768, 3);
            SetNewScrollers(localplayer,SelectedLocalPlayeID);
        }

        /// <summary>
        /// Only restarts the opening slide of the frames. Scrollers, flags and the overlay are left
        /// as they are.
        /// </summary>
        public void Reset()
        {
         
            FrameLerper.SetLerp(true,0, -768,3);
        }

        /// <summary>
        /// Replaces both scrollers, the freeze button and the confirmation manager with fresh
        /// objects built from the player's data. It is called from the constructor, and again after
        /// a freeze, thaw or swap so that both lists show the moved monster.
        /// </summary>
        void SetNewScrollers(Player localplayer,int SelectedLocalPlayeID)
        {
            Boolean EnableFreezing = false;
      

            monsterscroller = new Hero_MonsterScroller(localplayer,SelectedLocalPlayeID, new Vector2(100, 100));

      
            frozenmonsterscroller = new FrozenMonsterScroller(localplayer,
                                                              SelectedLocalPlayeID,
                                                              new Vector2(350, Game1.ReferenceScreenRes.Y - 100));

         

          

            // Freezing is enabled as soon as any slot icon has a type other than
            // `BackUpMonster_Full`. With zero slots the loop never runs and the flag stays false.
            for (int i = 0; i < monsterscroller.monstersandslots.monstericoncontainer.Length; i++)
            {
                if (monsterscroller.monstersandslots.monstericoncontainer[i].monstericon.IconType != CharacterSelectIconType.BackUpMonster_Full)
                {
                    EnableFreezing = true;
                }
            }

            freezebutton = new FreezeButton(localplayer.heroes[SelectedLocalPlayeID].CharacterName, EnableFreezing);



            cryoconfirmationmanager = new CryoConfirmationManager();
        }

        /// <summary>
        /// Returns true on the frame the on-screen back button or the hardware back button is
        /// pressed, unless a freeze animation is running. The scrollers and the back button only
        /// react when the parent offset is exactly 0 and no purchase is pending.
        /// </summary>
        public bool UpdateMonsterSwapManager(int SelectedLocalPlayerID,Vector2[] MultiTouchTapArray,float DeltaTime, float OffsetValueFromParent,Player localplayer,SpriteFont GameFont,Game1 Game1Instance)
        {
            Boolean ReturnValue = false;
            // The frame slide advances every frame, even while a dialog or pop-up is open.
            FrameLerper.UpdateLerpHandler(DeltaTime);

            // The confirmation dialog gets the taps first. The action runs only when the dialog
            // finishes with a confirmation, and afterwards all input is emptied so the same taps
            // cannot reach the buttons underneath.
            if (cryoconfirmationmanager.IsActive)
            {
                if (cryoconfirmationmanager.UpdateCryoConfirmationManager(DeltaTime, MultiTouchTapArray, localplayer,GameFont, freezebutton))
                {
                    if (cryoconfirmationmanager.DidConfirmPurchase)
                    {
                        DoFreezeOrSwapOrThaw(localplayer, SelectedLocalPlayerID);
                    }
                }
                Game1Instance.EmptyInput_EachFrame();
                Game1Instance.EmaptyAllInput_CancelDrags();
            }

            // Tested again instead of using else, so a dialog that closed during this frame lets
            // the rest of the update run in the same frame.
            if (!cryoconfirmationmanager.IsActive)
            {
                if (!InGamePremiumPurchase.PremiumPopUpActive)
                {
                    if (!DoingFreeze)
                    {
                        if (freezebutton.UpdateFreeezeButton(DeltaTime, MultiTouchTapArray))
                        {

                            Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                            // Swap and thaw need the currently selected frozen monster and go
                            // through the confirmation dialog. A plain freeze instead opens a new
                            // premium purchase pop-up, in cryo-building mode.
                            if (freezebutton.IsSwap || freezebutton.IsUnfreeze)
                            {
                                cryoconfirmationmanager.ActivateCryoConfirmationManager(localplayer, freezebutton, SelectedLocalPlayerID,frozenmonsterscroller.CurrentlySelectedFrozenMonster);
                            }
                            else
                            { 
                                premiumpurchase = new InGamePremiumPurchase();
                                InGamePremiumPurchase.EnableBuyingCryoInBuilding();
                                premiumpurchase.SetUpInGamePremiumPurchase(localplayer, SelectedLocalPlayerID);
                            }
                            // For swap or thaw, no pop-up is opened, so the else branch below
                            // clears this flag again later in this same frame.
                            WaitingForInAppPuchase = true;
                        }
                    }
                }

                // A true result from the pop-up means the purchase went through, so the freeze
                // runs at once in this frame.
                if (InGamePremiumPurchase.PremiumPopUpActive)
                {
                    if (premiumpurchase.UpdateInGamePremiumPurchase(DeltaTime, MultiTouchTapArray,
                                                                    localplayer, GameFont, SelectedLocalPlayerID, false))
                    {
                        PlayereMadePurchase = true;
                        DoFreezeOrSwapOrThaw(localplayer, SelectedLocalPlayerID);
                    }
                }
                else if (WaitingForInAppPuchase && InGamePremiumPurchase.PremiumPopUpActive == false)
                { 

                
                    if (PlayereMadePurchase)
                    {   
                        PlayereMadePurchase = false;
                    }
                    WaitingForInAppPuchase = false;

                }


            


                // The overlay update can both finish the animation and ask for a reload in one
                // call, so the two results are handled separately.
                if (DoingFreeze)
                {
                    Boolean LoadedNewScroll;
                    if (freezeoverlay.UpdateFreezeOverLay(DeltaTime, out LoadedNewScroll,MultiTouchTapArray))
                    {
                        DoingFreeze = false;
                    }

                    if (LoadedNewScroll)
                    {
                        // Rebuilds the lists from the player data that `DoFreezeOrSwapOrThaw`
                        // already changed.
                        SetNewScrollers(localplayer, SelectedLocalPlayerID);
                    }
                }

                // An exact 0 means the parent screen is not mid-slide, so taps are not handled
                // while the panel moves.
                if (OffsetValueFromParent == 0 && !this.WaitingForInAppPuchase)
                {
			
                             
                    Int32 CurrentlySelectedMonster;
                    Vector3 SelectedColour;
                    // The frozen monster's index is passed in so the hero scroller can update the
                    // freeze button for the current pair of selections.
                    monsterscroller.UpdateHeroMonsterScroller(SelectedLocalPlayerID, MultiTouchTapArray, DeltaTime, freezebutton, out SelectedColour, out CurrentlySelectedMonster, frozenmonsterscroller.CurrentlySelectedFrozenMonster);
				
                    // Values of -1 or above replace the stored selection; anything lower leaves
                    // the previous colour and ID in place.
                    if (CurrentlySelectedMonster >= -1)
                    {
                        SecondaryColourOfSelectedMonster = SelectedColour;
                        SelectedMonsterID = CurrentlySelectedMonster;
                    }
                    Int32 CurrentlySelectedFrozenMonster;


                    // The out values are only written into locals here; the dialog and the action
                    // read the frozen scroller's own `CurrentlySelectedFrozenMonster` instead.
                    frozenmonsterscroller.updateFrozenMonsterScroller(SelectedLocalPlayerID, MultiTouchTapArray, DeltaTime, freezebutton, out SelectedColour, out CurrentlySelectedFrozenMonster);

                    // The on-screen button result can be raised to true by the hardware back
                    // button and then forced back to false while a freeze runs.
                    ReturnValue = backbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);

                    if (localplayer.playerinput.BackbuttonPressed)
                    {
                        ReturnValue = true;
                        localplayer.playerinput.BackbuttonPressed = false;
                    }

                    if (DoingFreeze)
                    {
                        ReturnValue = false;
                    }

                    if (ReturnValue)
                    {
                        // Starts the closing slide only once; on later frames the target is
                        // already -768, so the lerp is not restarted.
                        if (FrameLerper.TargetValue != -768)
                        {
                            FrameLerper.SetLerp(false, -768, 0, 3);
                        }
                    }
                }
            }


            return ReturnValue;
        }

        /// <summary>
        /// Freeze sets only `AddToFreeze`, thaw sets only `PullFromFrozen`, and swap sets both. The
        /// freeze half runs first so that a swap can put the thawed monster into the slot it has
        /// just emptied. The player is saved and the overlay flag is set even when no monster was
        /// moved.
        /// </summary>
        void DoFreezeOrSwapOrThaw(Player localplayer, int SelectedLocalPlayerID)
        {
            Boolean PullFromFrozen= false;
            Boolean AddToFreeze = false;

            if (freezebutton.IsUnfreeze || freezebutton.IsSwap)
            {
                PullFromFrozen = true;
            }
            if (freezebutton.IsSwap || freezebutton.IsFreeze)
            {
                AddToFreeze = true;
            }


            if (freezebutton.IsSwap || freezebutton.IsFreeze || freezebutton.IsUnfreeze)
            {
                freezeoverlay = new FreezeOverLay(freezebutton.IsFreeze, freezebutton.IsSwap, freezebutton.IsUnfreeze);
            }
            // A blank record that is added to the store only if a hot-selected slot with a live
            // monster was found.
            MonsterHunterMonster MonsterToSendToFrozen = new MonsterHunterMonster(); 
            Int32 IndexOfMonsterBeingFreezeOrSwapped = -1;
            Boolean DidFindMonsterToFreeze =false;

            if (AddToFreeze)
            {
                // The icon index is used directly as the `PetMonsters` index, because the slot
                // list builds container i from `PetMonsters[i]`. The `DidFindMonsterToFreeze`
                // guard means only the first hot-selected slot is used.
                for (int i = 0; i < monsterscroller.monstersandslots.monstericoncontainer.Length; i++)
                {
                    if (monsterscroller.monstersandslots.monstericoncontainer[i].monstericon.HotSelected)
                    {
                        if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster != null && localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].MonsterID > -1)
                        {
                            if (DidFindMonsterToFreeze == false)
                            {
                                freezeoverlay.SetFreezingMonster(localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster.DrawRect,
                                                                 localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster.battledata.SecondaryColour,
                                                                 localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster.TemplateCharacterArrayIndexID);

                                IndexOfMonsterBeingFreezeOrSwapped = i;
                                MonsterToSendToFrozen = new MonsterHunterMonster();


                                MonsterToSendToFrozen.GrowthScale = localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster.battledata.MonsterGrowthScale;

                                MonsterToSendToFrozen.MonsterID = localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster.TemplateCharacterArrayIndexID;
                                MonsterToSendToFrozen.HP = localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster.battledata.MaxHealth;
                                MonsterToSendToFrozen.XPLevel = localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster.battledata.CurrentXPLevel;
                                MonsterToSendToFrozen.XPProgressInToThisLevel = localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster.battledata.CurrentXPProgressInToThisLevel;
                                MonsterToSendToFrozen.Rank = localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster.Rank_WorstZero_S5;
                                MonsterToSendToFrozen.SecondaryColour = localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster.battledata.SecondaryColour;
                                MonsterToSendToFrozen.CaptureDiceStored = localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster.battledata.CaptureDice;
                                // One byte per dice slot, all starting at 0 (locked). Only the
                                // built (2) and plans-purchased (1) states are written by the loop
                                // below.
                                MonsterToSendToFrozen.DiceUnlocked_ZeroLocked_onePlansPurchased_TwoBuilt = new Byte[15];
                                // Records which hero froze the monster; a different hero thawing
                                // it later gets its affinity reset to 0.
                                MonsterToSendToFrozen.HeroTypeThatCaptyredIt = (Byte)SelectedLocalPlayerID;
                                MonsterToSendToFrozen.IsEvo = localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].GetIsEvo();

                                MonsterToSendToFrozen.Affinity = localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].Affinity.SmartGetValue(true, 0);
                            
                                

                           

                                // Encodes each dice status into the byte array and copies its
                                // level, so that the thaw path can decode them back.
                                for (int DiceCounter = 0; DiceCounter < localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster.battledata.sDiceStatus.Length; DiceCounter++)
                                {
                                    if(localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster.battledata.sDiceStatus[DiceCounter].dicestatus == DiceStatus.Unlocked_And_Built)
                                    {
                                        MonsterToSendToFrozen.DiceUnlocked_ZeroLocked_onePlansPurchased_TwoBuilt[DiceCounter] = 2;
                                    }
                                    else if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster.battledata.sDiceStatus[DiceCounter].dicestatus == DiceStatus.Unlocked_PlansPurchased)
                                    {
                                        MonsterToSendToFrozen.DiceUnlocked_ZeroLocked_onePlansPurchased_TwoBuilt[DiceCounter] = 1;
                                    }
                                    MonsterToSendToFrozen.DiceLevel[DiceCounter] = localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster.battledata.sDiceStatus[DiceCounter].DiceLevel;

                                }


                                // Every party entry pointing at this slot is set to -1, so the
                                // party no longer refers to the emptied slot.
                                for (int ii = 0; ii < localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters.Length; ii++)
                                {
                                    if (localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[ii] == i)
                                    {

                                        localplayer.heroes[SelectedLocalPlayerID].PetMonstersAssignToParty_IndexFromPetMonsters[ii] = -1;
                                    }
                                }


                                for (int ii = 0; ii < localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster.battledata.ActiveDiceList.Length; ii++)
                                {
                                    localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster.battledata.ActiveDiceList[ii] = DiceType.None;
                                }

                                // A `MonsterID` of -1 marks the slot as empty; both the freeze
                                // check above and the thaw slot search below test for it.
                                localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].MonsterID = -1;
                                localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster.battledata.CaptureDice = 0;


                                // Each held item with an ID above 0 goes back into the player's
                                // unassigned item count for that ID, and the slot's item ID is set
                                // to 0.
                                for (int ii = 0; ii < localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster.battledata.itemsheld.items.Length; ii++)
                                {
                                    if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster.battledata.itemsheld.items[ii].ItemID > 0)
                                    {
                                        localplayer.ItemsCollected_Unassigned[localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster.battledata.itemsheld.items[ii].ItemID] += 1;
                                        localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].petmonster.battledata.itemsheld.items[ii].ItemID = 0;
                                    }

                                }

                                DidFindMonsterToFreeze = true;
                                // Evo state and affinity are cleared on the emptied slot so that a
                                // later occupant does not inherit them.
                                localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].ResetEvo();
                                localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].Affinity.ForceSetNewValue(0);
                            }
                        }
                    }
                }
            }
            if (PullFromFrozen)
            {
                // Thawing needs a selected frozen index of 0 or more and a non-null stored entry;
                // otherwise nothing is pulled.
                if (frozenmonsterscroller.CurrentlySelectedFrozenMonster > -1)
                {
                    if (Player.MonsterCatcherMonstersStored[frozenmonsterscroller.CurrentlySelectedFrozenMonster] != null)
                    {
                        Int32 IndexToSetNewMonsterTo = -1;
                        // A swap reuses the slot freed above. If no monster was found to freeze,
                        // the index stays -1 and nothing is thawed.
                        if (freezebutton.IsSwap)
                        {
                            IndexToSetNewMonsterTo = IndexOfMonsterBeingFreezeOrSwapped;
                        }
                        else
                        {
                            // A thaw takes the first slot whose `MonsterID` is -1. For example,
                            // IDs [5, -1, -1] give index 1; if no slot is empty, the index stays
                            // -1 and the thaw is skipped.
                            for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonsters.Length; i++)
                            {
                                if (IndexToSetNewMonsterTo == -1)
                                {
                                    if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].MonsterID == -1)
                                    {
                                        IndexToSetNewMonsterTo = i;
                                    }
                                }
                            }



                        }

                        if (IndexToSetNewMonsterTo != -1)
                        {
                            // When the dialog showed the nerf warning, the stored record itself is
                            // changed before it is copied: HP from `SwitchHeroDisplay`, the hero's
                            // current XP level, and zero progress.
                            if (cryoconfirmationmanager.IsShowingConfirmNerfMonster)
                            {
                                if (cryoconfirmationmanager.switchherodisplay != null)
                                {
                                    Player.MonsterCatcherMonstersStored[frozenmonsterscroller.CurrentlySelectedFrozenMonster].HP = SwitchHeroDisplay.NewHPForMonsterIfBondingToThisHero;
                                    Player.MonsterCatcherMonstersStored[frozenmonsterscroller.CurrentlySelectedFrozenMonster].XPLevel = localplayer.heroes[SelectedLocalPlayerID].battledata.CurrentXPLevel;
                                    Player.MonsterCatcherMonstersStored[frozenmonsterscroller.CurrentlySelectedFrozenMonster].XPProgressInToThisLevel = 0;
                                }
                            }


                            // `SetUpNewBondedPetMonster` builds the pet monster first, and the
                            // lines after it overwrite its defaults with the stored values.
                            // Reversing this order would lose the stored stats.
                            localplayer.heroes[SelectedLocalPlayerID].PetMonsters[IndexToSetNewMonsterTo].MonsterID = Player.MonsterCatcherMonstersStored[frozenmonsterscroller.CurrentlySelectedFrozenMonster].MonsterID;
                            localplayer.heroes[SelectedLocalPlayerID].PetMonsters[IndexToSetNewMonsterTo].SetUpNewBondedPetMonster(Player.MonsterCatcherMonstersStored[frozenmonsterscroller.CurrentlySelectedFrozenMonster].MonsterID);
                            localplayer.heroes[SelectedLocalPlayerID].PetMonsters[IndexToSetNewMonsterTo].petmonster.battledata.SecondaryColour = Player.MonsterCatcherMonstersStored[frozenmonsterscroller.CurrentlySelectedFrozenMonster].SecondaryColour;
                            localplayer.heroes[SelectedLocalPlayerID].PetMonsters[IndexToSetNewMonsterTo].petmonster.battledata.MaxHealth = Player.MonsterCatcherMonstersStored[frozenmonsterscroller.CurrentlySelectedFrozenMonster].HP;
                            localplayer.heroes[SelectedLocalPlayerID].PetMonsters[IndexToSetNewMonsterTo].petmonster.battledata.CurrentXPLevel = Player.MonsterCatcherMonstersStored[frozenmonsterscroller.CurrentlySelectedFrozenMonster].XPLevel;
                            localplayer.heroes[SelectedLocalPlayerID].PetMonsters[IndexToSetNewMonsterTo].petmonster.battledata.CurrentXPProgressInToThisLevel = Player.MonsterCatcherMonstersStored[frozenmonsterscroller.CurrentlySelectedFrozenMonster].XPProgressInToThisLevel;
                            localplayer.heroes[SelectedLocalPlayerID].PetMonsters[IndexToSetNewMonsterTo].petmonster.Rank_WorstZero_S5 = Player.MonsterCatcherMonstersStored[frozenmonsterscroller.CurrentlySelectedFrozenMonster].Rank;
                            localplayer.heroes[SelectedLocalPlayerID].PetMonsters[IndexToSetNewMonsterTo].petmonster.battledata.CaptureDice = Player.MonsterCatcherMonstersStored[frozenmonsterscroller.CurrentlySelectedFrozenMonster].CaptureDiceStored;
                            localplayer.heroes[SelectedLocalPlayerID].PetMonsters[IndexToSetNewMonsterTo].petmonster.battledata.MonsterGrowthScale = Player.MonsterCatcherMonstersStored[frozenmonsterscroller.CurrentlySelectedFrozenMonster].GrowthScale;

                            localplayer.heroes[SelectedLocalPlayerID].PetMonsters[IndexToSetNewMonsterTo].Affinity.SetNewValue(Player.MonsterCatcherMonstersStored[frozenmonsterscroller.CurrentlySelectedFrozenMonster].Affinity);

                            // The stored affinity applies only when the same hero index that froze
                            // the monster thaws it; any other hero starts at 0.
                            if (SelectedLocalPlayerID != Player.MonsterCatcherMonstersStored[frozenmonsterscroller.CurrentlySelectedFrozenMonster].HeroTypeThatCaptyredIt)
                            {
                                localplayer.heroes[SelectedLocalPlayerID].PetMonsters[IndexToSetNewMonsterTo].Affinity.SetNewValue(0);
                            }

                            // Evo is cleared first and reapplied only when the stored record was
                            // evolved, so the slot never keeps a previous evo state.
                            localplayer.heroes[SelectedLocalPlayerID].PetMonsters[IndexToSetNewMonsterTo].ResetEvo();
                            if (Player.MonsterCatcherMonstersStored[frozenmonsterscroller.CurrentlySelectedFrozenMonster].IsEvo)
                            {
                                localplayer.heroes[SelectedLocalPlayerID].PetMonsters[IndexToSetNewMonsterTo].DoEvo(localplayer, true);
                            }

                        
                            

                            // Decodes 0, 1 and 2 back into dice statuses. The length checks mean
                            // that slots beyond the stored arrays keep whatever
                            // `SetUpNewBondedPetMonster` gave them.
                            for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonsters[IndexToSetNewMonsterTo].petmonster.battledata.sDiceStatus.Length; i++)
                            {
                                if(i < Player.MonsterCatcherMonstersStored[frozenmonsterscroller.CurrentlySelectedFrozenMonster].DiceUnlocked_ZeroLocked_onePlansPurchased_TwoBuilt.Length)
                                {

                                    if (Player.MonsterCatcherMonstersStored[frozenmonsterscroller.CurrentlySelectedFrozenMonster].DiceUnlocked_ZeroLocked_onePlansPurchased_TwoBuilt[i] == 0)
                                    {
                                        localplayer.heroes[SelectedLocalPlayerID].PetMonsters[IndexToSetNewMonsterTo].petmonster.battledata.sDiceStatus[i].dicestatus = DiceStatus.Locked;
                                    }
                                    else if (Player.MonsterCatcherMonstersStored[frozenmonsterscroller.CurrentlySelectedFrozenMonster].DiceUnlocked_ZeroLocked_onePlansPurchased_TwoBuilt[i] == 1)
                                    {
                                        localplayer.heroes[SelectedLocalPlayerID].PetMonsters[IndexToSetNewMonsterTo].petmonster.battledata.sDiceStatus[i].dicestatus = DiceStatus.Unlocked_PlansPurchased;
                                    }
                                    else if (Player.MonsterCatcherMonstersStored[frozenmonsterscroller.CurrentlySelectedFrozenMonster].DiceUnlocked_ZeroLocked_onePlansPurchased_TwoBuilt[i] == 2)
                                    {
                                        localplayer.heroes[SelectedLocalPlayerID].PetMonsters[IndexToSetNewMonsterTo].petmonster.battledata.sDiceStatus[i].dicestatus = DiceStatus.Unlocked_And_Built;
                                    }
                                    if (i < Player.MonsterCatcherMonstersStored[frozenmonsterscroller.CurrentlySelectedFrozenMonster].DiceLevel.Length)
                                    {
                                        localplayer.heroes[SelectedLocalPlayerID].PetMonsters[IndexToSetNewMonsterTo].petmonster.battledata.sDiceStatus[i].DiceLevel = Player.MonsterCatcherMonstersStored[frozenmonsterscroller.CurrentlySelectedFrozenMonster].DiceLevel[i];
                                    }
                                }

                            }
                            // Removed only after every read above, since all of them go through
                            // this index.
                            Player.MonsterCatcherMonstersStored.RemoveAt(frozenmonsterscroller.CurrentlySelectedFrozenMonster);

                            // Called after setup, so the overlay uses the draw rectangle, colour
                            // and template ID of the newly built monster.
                            freezeoverlay.SetDefrostingMonster(localplayer.heroes[SelectedLocalPlayerID].PetMonsters[IndexToSetNewMonsterTo].petmonster.DrawRect,
                                                               localplayer.heroes[SelectedLocalPlayerID].PetMonsters[IndexToSetNewMonsterTo].petmonster.battledata.SecondaryColour,
                                                               localplayer.heroes[SelectedLocalPlayerID].PetMonsters[IndexToSetNewMonsterTo].petmonster.TemplateCharacterArrayIndexID);
                        }
                    }
                }
            }



            if (DidFindMonsterToFreeze)
            {
                // The frozen record is appended to the end of the store.
                Player.MonsterCatcherMonstersStored.Add(MonsterToSendToFrozen);
            }

            OverworldManager.ForceResetHintData = true;

            // Saves to slot 0 right after the data change, so a freeze, thaw or swap is written
            // before the animation plays.
            SaveLoad.SaveThisPlayer(localplayer, 0); ;
            // Hands control to the overlay; the update path then blocks the freeze button and the
            // back button until the overlay finishes.
            DoingFreeze = true;
            Game1.PlaySpecificSoundEffect(SoundEffectType.PVP_BreakLock);
            
        }

        public void DrawMonsterSwapManager(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Player localplayer, int SelectedHeroID, float OffsetValueFromParent, Texture2D HUDSheet, SpriteBatch BlendBatch)
        {
            
            //Base
            cryotopframe.DrawCryoTopFrame(pointspritebatch, SpriteSheet, FrameLerper.Value);
            // The top frame is drawn at the lerp value and the base frame at its negative, so the
            // two slide in opposite directions.
            cryobaseframe.DrawCryoBaseFrame(pointspritebatch, SpriteSheet, -FrameLerper.Value);

        
            monsterscroller.DrawHeroMonsterScroller(pointspritebatch, SpriteSheet, GameFont, localplayer, SelectedHeroID, OffsetValueFromParent, BlendBatch);
            frozenmonsterscroller.DrawFrozenMonsters(pointspritebatch, SpriteSheet, GameFont, localplayer, SelectedHeroID, OffsetValueFromParent, BlendBatch);

            freezebutton.DrawFreezeButton(pointspritebatch, HUDSheet, GameFont, SpriteSheet, new Vector2(OffsetValueFromParent, 0));
            backbutton.DrawBackOKButton(pointspritebatch, SpriteSheet, GameFont, new Vector2(OffsetValueFromParent, 0));

            // The overlay is drawn over the scrollers and buttons whenever a freeze is running.
            if (DoingFreeze)
            {
                freezeoverlay.DrawFreezeOverlay(BlendBatch, SpriteSheet, pointspritebatch, GameFont); 
            }


            // The pop-up and the dialog are drawn last so they sit on top. The pop-up takes
            // precedence when both flags are set.
            if (InGamePremiumPurchase.PremiumPopUpActive)
            {
                premiumpurchase.DrawInGamePremiumPurchase(pointspritebatch, SpriteSheet, GameFont); 

            }
            else if (cryoconfirmationmanager.IsActive)
            {
                cryoconfirmationmanager.DrawCryoConfirmationManager(pointspritebatch, SpriteSheet, GameFont, freezebutton);
            }
            
        }
    }
}
