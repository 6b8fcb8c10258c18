/*
 * Runs one sub-screen of the character customization menu, chosen by an UpgradeBtnResult: health
 * upgrade, appearance, dice swapping, items, or monster swap, assign and bond. The constructor
 * records the local player index, finds the pet monster flagged SelectedForSwap (falling back to
 * slot 0), then SetUpByType calls one SetUpScreenFor routine that sets perks button alphas and
 * asks Game1 to move menu pieces. UpdateUpgradeOverlay and DrawUpgradeOverLayScreen both branch on
 * UpgradeOverLayType, which the update itself can change from AssignBondedMonsters to
 * BondNewMonster. Dice swaps write into the hero's or pet monster's ActiveDiceList and save the
 * player straight away.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using SEngine;
using SEngine.Localization;


namespace PixelDice
{
    /// <summary>
    /// All setup runs from the constructor. Inside this class the overlay type changes afterwards
    /// only in SwitchToBondingScreen, which performs its own setup for the new type.
    /// </summary>
    class UpgradeOverlay
    {
        /// <summary>
        /// Assigned only in SwitchToBondingScreen. The BondNewMonster branches of both update and
        /// draw read it, so those branches rely on that switch having run.
        /// </summary>
        ScrollBar monsterscrollbar;
        /// <summary>
        /// Taken from the constructor's result and tested by every setup, update and draw branch.
        /// Inside this class it is reassigned only to BondNewMonster, by SwitchToBondingScreen.
        /// </summary>
        public UpgradeBtnResult UpgradeOverLayType;
        /// <summary>
        /// Heading drawn at the top of the overlay when Game1.DrawCustomizationName is set. It
        /// starts empty, and the health, appearance, dice and items setups each assign a localized
        /// title; the swap monster setup leaves it empty.
        /// </summary>
        private string UpgradeString;
        /// <summary>
        /// Type of the flagged active die found by SetUpParagraphText. GetDescriptionString turns
        /// it into the description shown on the dice screen.
        /// </summary>
        DiceType selecteddicetype;
        /// <summary>
        /// Index into the selected hero's PetMonsters for the monster being customized. After the
        /// constructor it is either the flagged monster's index or 0.
        /// </summary>
        public  int SelectedPetMonsterID;
        /// <summary>
        /// Index into localplayer.heroes; every hero lookup in this class goes through it.
        /// </summary>
        int SelectedPlayerID;  // keeps track of who is seling upgraded - dice / health / appearnace
        /// <summary>
        /// Main teletext block: the dice description on the dice screen, or the fixed appearance
        /// text on the appearance screen.
        /// </summary>
        ParagraphTeletext paragraph = new ParagraphTeletext(false);
        /// <summary>
        /// Second, smaller teletext line on the dice screen. SetUpParagraphText picks its text from
        /// the state of the flagged active slot.
        /// </summary>
        ParagraphTeletext SwapDiceParagraph = new ParagraphTeletext(false);
        /// <summary>
        /// Items sub-screen. It is built in SetUpScreenForItems and updated and drawn only while
        /// the type is Items.
        /// </summary>
        public ItemViewerPage itemviewerpage = new ItemViewerPage();

        /// <summary>
        /// Static, so every overlay instance shares one value. In this class it is only ever
        /// cleared, by DeactivateMonsterScreen when leaving from the monster screen.
        /// </summary>
        public static bool MonsterSelectionViewActive;

        /// <summary>
        /// Order of work: store the player index, scan pet monsters for the swap flag, store the
        /// type, run the matching setup, and only then fall back to monster slot 0 if no flag was
        /// found. Most parameters are only forwarded to SetUpByType.
        /// </summary>
        public UpgradeOverlay(UpgradeBtnResult result,Game1 game1instance, Player localplayer, Dice[] dice,
         SpriteFont GameFont, UpgradeButton[] upgradebuttons, GameObject[] GameobjectsForTextAlpha, FramedButton[] PerksButtons,
          PurchaseScreen purchasescreen, bool HeroSelectedForCustomizationRatherThanMonster, MonsterCustomizationController[] monstercustomizationControler, ActiveTutorialMode tutorialmode, int SelectedLocalPlayerID,
          FramedButton[] MonsterSwapButtons, bool CameFromBonScreenBackToBondedMonsters)
        {
            // Set first, because the pet scan below and every setup routine index heroes by
            // SelectedPlayerID.
            SelectedPlayerID = SelectedLocalPlayerID;
            

            // Marker value that survives only when no pet monster has SelectedForSwap; the check
            // after setup looks for it.
            SelectedPetMonsterID = 60000;
            // If several monsters are flagged, the last one wins. For example, flags on slots 0
            // and 2 leave SelectedPetMonsterID at 2.
            for (var i = 0; i < localplayer.heroes[SelectedPlayerID].PetMonsters.Length; i++)
            {
                if (localplayer.heroes[SelectedPlayerID].PetMonsters[i].SelectedForSwap)
                {
                    SelectedPetMonsterID = i;

                }
            }

            UpgradeOverLayType = result;// i like to think of it as state we are in
            // Cleared before setup, so a screen that never assigns a heading (swap monster) draws
            // an empty title.
            UpgradeString = "";
            // Dispatches on UpgradeOverLayType, assigned just above. The result parameter is also
            // passed on, and some routines write it back into the field.
            SetUpByType(result, game1instance,localplayer, dice, GameFont,upgradebuttons,GameobjectsForTextAlpha,PerksButtons,purchasescreen, HeroSelectedForCustomizationRatherThanMonster,monstercustomizationControler,tutorialmode,SelectedLocalPlayerID,MonsterSwapButtons);
           
            // this can happen for going from monster to items or items to monster, aechievements or siomply retunrting from offer
             
                if (SelectedPetMonsterID == 60000)
                {
                    SelectedPetMonsterID = 60000;



                    // With no flagged monster, slot 0 becomes the selected one, both in the hero's
                    // data (its flag) and in this overlay's index.
                    localplayer.heroes[SelectedPlayerID].PetMonsters[0].SelectedForSwap = true;
                    SelectedPetMonsterID = 0;
                    
                }
        }

        /// <summary>
        /// Runs at most one setup routine, tested in the order health, appearance, dice, swap or
        /// assign monster, items. Any other type, such as BondNewMonster, gets no setup here, and
        /// the heading stays empty.
        /// </summary>
        private void SetUpByType(UpgradeBtnResult result,Game1 game1instance, Player localplayer, Dice[] dice, SpriteFont GameFont,
            UpgradeButton[] upgradebuttons, GameObject[] GameobjectsForTextAlpha, FramedButton[] PerksButtons,PurchaseScreen purchasescreen, bool HeroSelectedForCustomizationRatherThanMonster,MonsterCustomizationController[] monstercustomizationControler,
            ActiveTutorialMode tutorialmode, int SelectedLocalPlayerID, FramedButton[] MonsterSwapButtons)
        {

            
                if (UpgradeOverLayType == UpgradeBtnResult.UpgradeHealth)
                {
                    SetUpScreenForHealthUpgrade(PerksButtons,game1instance,result,localplayer, HeroSelectedForCustomizationRatherThanMonster, MonsterSwapButtons, monstercustomizationControler);
                    return;
                }



                if (UpgradeOverLayType == UpgradeBtnResult.CustomizeAppearence)
                {
                    SetUpScreenForCustomizeAppearance(PerksButtons, game1instance, result, upgradebuttons, GameFont, HeroSelectedForCustomizationRatherThanMonster, MonsterSwapButtons, monstercustomizationControler);
                    return;
                }


                if (UpgradeOverLayType == UpgradeBtnResult.SelectedDice)
                {
                    SetUpScreenForDice(PerksButtons, game1instance, result, localplayer, GameFont, upgradebuttons, HeroSelectedForCustomizationRatherThanMonster, dice, GameobjectsForTextAlpha, purchasescreen, monstercustomizationControler, tutorialmode);
                    return;
                }


                // Swap and assign share one setup. They only differ later, in which update and
                // draw branches run.
                if (UpgradeOverLayType == UpgradeBtnResult.SwapExistingMonster || UpgradeOverLayType == UpgradeBtnResult.AssignBondedMonsters)
                {
                    SetUpScreenForSwapMonster(game1instance, PerksButtons, result, upgradebuttons);
                    return;
                }


                // Game1 is told the item screen is active before the item viewer is built and the
                // heading is set.
                if (UpgradeOverLayType == UpgradeBtnResult.Items)
                {
                    game1instance.ItemScreenActivated(); // THIS IS SO A NEW ITEM WILL UPDATE THE ITEM SCREEN WHEN IT GETS COLLECTED
                    SetUpScreenForItems(game1instance,PerksButtons, result, upgradebuttons, GameFont,localplayer, HeroSelectedForCustomizationRatherThanMonster);
                    return;
                }
            

        }




        /// <summary>
        /// Sets all five perks buttons to zero alpha, then raises only the ones the current type
        /// uses. It reads the UpgradeOverLayType field, so that field must already hold the new
        /// type, and the array needs at least five entries.
        /// </summary>
        private void SetPerksButtonAlphas(FramedButton[] PerksButtons)
        {
            PerksButtons[0].SetAlpha(false, 0f, 0f, 0f); // fav
            PerksButtons[1].SetAlpha(false, 0f, 0f, 0f); // back
            PerksButtons[2].SetAlpha(false, 0f, 0f, 0f); // shop
            PerksButtons[3].SetAlpha(false, 0f, 0f, 0f);// accept
            PerksButtons[4].SetAlpha(false, 0f, 0f, 0f);// dec


            // Each branch returns, so exactly one set is raised. For Items, for example, buttons 2
            // and 0 end visible while 1, 3 and 4 stay hidden. A type with no branch, like
            // BondNewMonster, leaves all five hidden.
            if (UpgradeOverLayType == UpgradeBtnResult.SelectedDice)
            {
                PerksButtons[1].SetAlpha(false, 0f, 1f, 1f);
                return;
            }


            if (UpgradeOverLayType == UpgradeBtnResult.UpgradeHealth)
            {
                PerksButtons[2].SetAlpha(false, 0f, 1f, 1f);
                return;
            }


            if (UpgradeOverLayType == UpgradeBtnResult.CustomizeAppearence || UpgradeOverLayType == UpgradeBtnResult.Items)
            {
                PerksButtons[2].SetAlpha(false, 0f, 1f, 1f); // shop to appaerance on item
                PerksButtons[0].SetAlpha(false, 0f, 1f, 1f); // fav to appaerance on item
                return;
            }
            // Button 3 stays hidden here. The monster update raises it later, when a release is
            // tapped.
            if (UpgradeOverLayType == UpgradeBtnResult.SwapExistingMonster ||   UpgradeOverLayType == UpgradeBtnResult.AssignBondedMonsters  )
            {
                PerksButtons[0].SetAlpha(false, 0f, 1f, 1f);
                
                PerksButtons[4].SetAlpha(false, 0f, 1f, 1f); // dec
                return;
            }

        }



        
        /// <summary>
        /// Lays out the paragraph at x = -2 × ReferenceScreenRes.X + 50 and y 150, with line scale
        /// 3. With a reference width of 1024, for example, the left edge is at -1998.
        /// </summary>
        private void SetUpParagraphTextForItems(SpriteFont GameFont)
        {


            paragraph.SetUpParagraph(new Vector2((Game1.ReferenceScreenRes.X * -2f) + 50, 150), 10f, GameFont, 4.00f, Localization.GetText(1992), ActiveTutorialMode.None, "STRINGLENGTHYEAHYEAHYEAHY!", true, false);
            paragraph.linemaker.scale = 3f;

        }

        /// <summary>
        /// Same layout as the items text, at y 150 and line scale 3, but with the appearance text.
        /// </summary>
        private void SetUpParagraphTextForAppearance(SpriteFont GameFont)
        {


            paragraph.SetUpParagraph(new Vector2((Game1.ReferenceScreenRes.X * -2f) + 50, 150), 10f, GameFont, 4.00f, Localization.GetText(1993), ActiveTutorialMode.None, "STRINGLENGTHYEAHYEAHYEAHY!", true, false);
            paragraph.linemaker.scale = 3f;

        }

        /// <summary>
        /// Builds both dice-screen text blocks from the active dice. It sets the heading, scans for
        /// the flagged die to get its type and pick the hint, then places the description at y 300
        /// and the hint at y 190. It is called during dice setup and again after each successful
        /// swap, so the text follows the new die type.
        /// </summary>
        private void SetUpParagraphText(Dice[] dice, Player localplayer, SpriteFont GameFont)
        {

            UpgradeString = Localization.GetText(1991);
            // Default hint. It stays when the flagged slot is neither Locked nor one of the fixed
            // dice, and also when no die is flagged.
            string diceswapstring = Localization.GetText(631);

            // selecteddicetype ends as the last flagged die's type. The hint is overwritten only
            // by flagged dice that are Locked or fixed, so it reflects the last such die.
            for (var i = 0; i < dice.Length; i++)
            {
                if (dice[i].DiceSelectedForSwap)
                {
                    selecteddicetype = dice[i].dicetype;
                    // A Locked slot gets its own hint and is checked first, so it takes priority
                    // over the fixed-dice test.
                    if (selecteddicetype == DiceType.Locked)
                    {
                        diceswapstring = Localization.GetText(632);
                    }
                    else if (localplayer.heroes[SelectedPlayerID].battledata.NumberOfDiceLockedToCharacter > i)
                    {
                        // Slots whose index is below NumberOfDiceLockedToCharacter count as fixed.
                        // With 2 fixed dice, for example, flagged slots 0 and 1 get this hint and
                        // slot 2 does not.
                        diceswapstring = Localization.GetText(630);

                    }
                }
            }



            // Description for the type found above. If no die was flagged, selecteddicetype keeps
            // its earlier value.
            string String = GetDescriptionString();

            paragraph.SetUpParagraph(new Vector2((Game1.ReferenceScreenRes.X * -2f) + 50, 300), 10f, GameFont, 4.00f, String, ActiveTutorialMode.None, "STRINGLENGTHYEAHYEAHYEAHYEAHYEAHYEA!", true,false);
            paragraph.linemaker.scale = 3f;
            SwapDiceParagraph.SetUpParagraph(new Vector2((Game1.ReferenceScreenRes.X * -2f) + 50, 190), 10f, GameFont, 4.00f, diceswapstring, ActiveTutorialMode.None, "STRINGLENGTHYEAHYEAHYEAHYEAHYEAHYEA!", true, false);
            // The hint's alpha is set here and is animated by UpdateColours in the dice branch of
            // UpdateUpgradeOverlay.
            SwapDiceParagraph.linemaker.SetAlpha(false, 0.3f, 0f, 1f);
            SwapDiceParagraph.linemaker.scale = 2.5f;
        }

        /// <summary>
        /// Leaves the monster view. It clears the just-bonded slot unless leaving from the monster
        /// screen, moves monsters off screen, clears the static flag and monster selection only
        /// when leaving from the monster screen, and then restores the hero layout with
        /// ReturnFromMonsterSelect.
        /// </summary>
        public void DeactivateMonsterScreen(Game1 Game1Instance, bool FromMonsterSCreen)
        {
            if (!FromMonsterSCreen)
            {
                // -1 is the value SetUpScreenForSwapMonster tests for "no slot to preselect".
                Game1Instance.MonsterSlotThatMonsterWasJustBondedTo = -1;
            }
            // Runs in both cases, so monsters leave the screen whichever way the view is closed.
            Game1Instance.LerpMosnstersOnOrOffSCreen(false, false);



            if (FromMonsterSCreen)
            {
                MonsterSelectionViewActive = false;
                Game1Instance.DeselectMonstersForMonsterSCreen();
            }

            

            // Uses this overlay's SelectedPlayerID, so the same hero's layout is restored.
            Game1Instance.SetMenuHero_ScaleAndOffset(false, false, UpgradeBtnResult.ReturnFromMonsterSelect, false, SelectedPlayerID,false);
            
        }

        /// <summary>
        /// Per-type update; only the dice branch changes game data. In that branch, the first
        /// eligible pool die tapped is applied to every flagged active slot the character may
        /// change. A flagged Locked slot, or a pool die beyond the unlocked count, opens a purchase
        /// screen instead. The monster branches read taps through Game1, and AssignBondedMonsters
        /// has its own routine.
        /// </summary>
        public void UpdateUpgradeOverlay(float DeltaTime, Dice[] CustomDiceListForSelectedCharacter, Player localplayer, Vector2[] MultitouchTapArray, Vector2 ScrollerOffsetForTransitions, Dice[] dice, Random Rnd, SpriteFont GameFont, PurchaseScreen purchasescreen, Game1 Game1Instance, bool HeroSelectedForCustomizationRatherThanMonster, bool BlockDiceSwapTaps, FramedButton[] PerksButtons)
        {

            
            if (UpgradeOverLayType == UpgradeBtnResult.SelectedDice)
            {

              

                // Active dice animate their colours on every update of the dice screen, whether or
                // not anything is tapped.
                for (var i = 0; i < dice.Length; i++)
                {

                    dice[i].UpdateColours(DeltaTime);

                }
                // The hint's teletext advances 50 times faster than the description (DeltaTime ×
                // 100 against × 2).
                paragraph.UpdateParagraphTeleText(DeltaTime * 2f);
                SwapDiceParagraph.UpdateParagraphTeleText(DeltaTime * 100f);
                SwapDiceParagraph.linemaker.UpdateColours(DeltaTime);

                bool DiceTapped = false;
               

                for (var i = 0; i < CustomDiceListForSelectedCharacter.Length; i++)
                {


                    // Once a die reports a tap, later pool dice are skipped, so one update handles
                    // at most one tap.
                    if (!DiceTapped)
                    {
                        // A pool die can be tapped if it is not already in the active list, or if
                        // it is a Locked die even though it is assigned.
                        if (!CustomDiceListForSelectedCharacter[i].AlreadyAssignedToActiveDiceList || 
                            ( CustomDiceListForSelectedCharacter[i].AlreadyAssignedToActiveDiceList  && CustomDiceListForSelectedCharacter[i].dicetype == DiceType.Locked))
                        { // has to remove dice that are in selected char dice list
                      

                            // Tap detection runs before the tutorial and block checks. A rejected
                            // tap still sets DiceTapped and ends the search for this update.
                            DiceTapped = CustomDiceListForSelectedCharacter[i].CheckDiceTaps(MultitouchTapArray, ScrollerOffsetForTransitions, false, null, -1);
                       
                            // During the Menu_AssignDice2 tutorial only a Health pool die passes;
                            // in any other tutorial mode every tapped type passes.
                            if ( Game1.tutorialmode != ActiveTutorialMode.Menu_AssignDice2 || CustomDiceListForSelectedCharacter[i].dicetype == DiceType.Health)
                            {// this way you can only add health first during the tutorial
                                // BlockDiceSwapTaps suppresses the swap and purchases, but not the
                                // tap detection above.
                                if (DiceTapped && !BlockDiceSwapTaps)
                                {

                                    // we need to find out how many locked slots there are so the dice isnt put into those slots
                                    int NumberOfDiceLockedToCharacter = localplayer.heroes[SelectedPlayerID].battledata.NumberOfDiceLockedToCharacter; // a locked dice on neklas wont imapct elroks lcoked dice
                                    if (!HeroSelectedForCustomizationRatherThanMonster)
                                    {
                                        NumberOfDiceLockedToCharacter = localplayer.heroes[SelectedPlayerID].PetMonsters[SelectedPetMonsterID].petmonster.battledata.NumberOfDiceLockedToCharacter; // a locked dice on a nmonster wont imapct elroks lcoked dice
                                    }

                                    // here we check that ayt lesat one of the selected stuff doesnt put dice locks on negative values
                                    bool CanbuySelectedDice = true;
                                    // locksused counts flagged non-Locked slots before a flagged
                                    // Locked one, and that count indexes DiceSlotsCost. Example:
                                    // slots 0 and 2 flagged, 0 normal and 2 Locked, gives
                                    // locksused 1 at slot 2, so DiceSlotsCost[1] is offered.
                                    int locksused = 0;
                                    // Only the first four active slots are checked here, so dice
                                    // needs at least four entries.
                                    for (var k = 0; k < 4; k++)
                                    {

                                        if (dice[k].DiceSelectedForSwap)
                                        {
                                            if (dice[k].dicetype == DiceType.Locked)
                                            {

                                                // Any flagged Locked slot cancels the swap for this
                                                // tap, and the purchase screen opens instead.
                                                CanbuySelectedDice = false;
                                                purchasescreen.SpawnPurchaseScreen(localplayer.heroes[SelectedPlayerID].DiceSlotsCost[locksused], PurchaseUpgradeType.DiceSlot, localplayer);

                                            }
                                            else
                                            {
                                                locksused++;
                                            }
                                        }
                                    }

                                   
                                    // now we have to account for the fact some of the dice will already have been allocate d to hte ASLI and be reyurening sensible numbers
                                    // and actualy do the swaps
                                    for (var k = 0; k < dice.Length; k++)
                                    {

                                        // Every flagged slot that may change gets the same tapped
                                        // type. For example, with slots 1 and 3 both flagged, both
                                        // become the tapped die's type.
                                        if (dice[k].DiceSelectedForSwap)
                                        {
                                          

                                            

                                                // Slots below the fixed count are never overwritten.
                                                // With 1 fixed die, a flagged slot 0 is skipped
                                                // while slot 1 can change.
                                                if (k >= NumberOfDiceLockedToCharacter)
                                                {

                                                    if (HeroSelectedForCustomizationRatherThanMonster)
                                                    {
                                                        // i is the tapped die's pool index. Pool dice past
                                                        // NumberOfUnlockedDice must be bought first, at
                                                        // DiceCosts[NumberOfUnlockedDice + 1]. Example: with
                                                        // 3 unlocked, tapping pool index 4 offers
                                                        // DiceCosts[4]. The draw code uses the same test to
                                                        // show the padlock.
                                                        if (i > localplayer.heroes[SelectedPlayerID].battledata.NumberOfUnlockedDice)
                                                        {
                                                            purchasescreen.SpawnPurchaseScreen(localplayer.heroes[SelectedPlayerID].DiceCosts[localplayer.heroes[SelectedPlayerID].battledata.NumberOfUnlockedDice + 1], PurchaseUpgradeType.Dice, localplayer);
                                                        }
                                                        else
                                                        {

                                                            // Reached only when no flagged slot among the first
                                                            // four was Locked.
                                                            if (CanbuySelectedDice)
                                                            {
                                                                // The shown die, the ActiveDiceList entry and the
                                                                // text are updated together, and then the player is
                                                                // saved, so the swap is stored at once. The die is
                                                                // set up to roll with bounds 1 and 6, and its alpha
                                                                // is reset so the change is visible.
                                                                dice[k].dicetype = CustomDiceListForSelectedCharacter[i].dicetype;
                                                                dice[k].SetUpRoll(Rnd, 1, 6);
                                                                dice[k].SetAlpha(false, 0.3f, 0f, 1f);
                                                                localplayer.heroes[SelectedPlayerID].battledata.ActiveDiceList[k] = CustomDiceListForSelectedCharacter[i].dicetype;
                                                                SetUpParagraphText(dice, localplayer, GameFont);
                                                                SaveLoad.SaveThisPlayer(localplayer, 0);
                                                            }

                                                        }
                                                    }

                                                    else
                                                    {
                                                        // Same rule using the monster's unlocked count. The
                                                        // price still comes from the hero's DiceCosts, with
                                                        // purchase type MonsterDice.
                                                        if (i > localplayer.heroes[SelectedPlayerID].PetMonsters[SelectedPetMonsterID].petmonster.battledata.NumberOfUnlockedDice)
                                                        {
                                                            purchasescreen.SpawnPurchaseScreen(localplayer.heroes[SelectedPlayerID].DiceCosts[localplayer.heroes[SelectedPlayerID].PetMonsters[SelectedPetMonsterID].petmonster.battledata.NumberOfUnlockedDice + 1], PurchaseUpgradeType.MonsterDice, localplayer);
                                                        }
                                                        else
                                                        {
                                                            if (CanbuySelectedDice)
                                                            {
                                                                dice[k].dicetype = CustomDiceListForSelectedCharacter[i].dicetype;
                                                                dice[k].SetUpRoll(Rnd, 1, 6);
                                                                dice[k].SetAlpha(false, 0.3f, 0f, 1f);
                                                                // Writes into the pet monster's ActiveDiceList, not
                                                                // the hero's, and then saves the same way.
                                                                localplayer.heroes[SelectedPlayerID].PetMonsters[SelectedPetMonsterID].petmonster.battledata.ActiveDiceList[k] = CustomDiceListForSelectedCharacter[i].dicetype;

                                                                SetUpParagraphText(dice, localplayer, GameFont);
                                                                SaveLoad.SaveThisPlayer(localplayer, 0);
                                                            }

                                                        }
                                                    }
                                                }
                                          
                                        }
                                    }
                                    // Called for every tap that passed the tutorial and block
                                    // checks, whether a swap happened, a purchase opened, or
                                    // neither.
                                    Game1Instance.SetUpCustomizableDiceList();
                                }
                            }
                        }
                    
                    }
                }
                // The dice screen ends here, so none of the branches below run for it.
                return;
            }


            // Appearance only advances its description teletext; it reads no input here.
            if (UpgradeOverLayType == UpgradeBtnResult.CustomizeAppearence)
            {
                paragraph.UpdateParagraphTeleText(DeltaTime * 2f);
                return;
            }

            if (UpgradeOverLayType == UpgradeBtnResult.Items)
            {
                // Input and animation for the items screen live in ItemViewerPage; this branch
                // only forwards the current hero and monster selection.
                itemviewerpage.UpdateItemviewerpage(DeltaTime, MultitouchTapArray, GameFont,  localplayer,  SelectedPlayerID, HeroSelectedForCustomizationRatherThanMonster,  SelectedPetMonsterID, SelectedPetMonsterID);
                return;
            }

            // Swap and bond share this tap handling. AssignBondedMonsters goes through the else
            // branch to its own routine.
            if (UpgradeOverLayType == UpgradeBtnResult.SwapExistingMonster || UpgradeOverLayType== UpgradeBtnResult.BondNewMonster)
            {
               
                bool MonsterTapped;
                int MonsterTapSLot;
                bool ReleaseTapped;
                int ReleaseSlot;

                if (UpgradeOverLayType == UpgradeBtnResult.SwapExistingMonster)
                {
                    // The swap screen reads taps with no offset, while the bond screen subtracts
                    // the scrollbar's offset, matching the scrollbar that its draw call is given.
                    Game1Instance.UpdateMonstersForMenu(false, out MonsterTapped, out MonsterTapSLot, out ReleaseTapped, out ReleaseSlot,Vector2.Zero);
                }
                else
                {
                    Game1Instance.UpdateMonstersForMenu(false, out MonsterTapped, out MonsterTapSLot, out ReleaseTapped, out ReleaseSlot, -monsterscrollbar.OffsetForInputsAndDrawingOfScrolledObjects);
                }

                // Only a release tap that hit no monster in the same update raises button 3.
                if (!MonsterTapped &&  ReleaseTapped)
                { // show confimr relase button
                    PerksButtons[3].SetAlpha(false, 0f, 1f, 1f);                   
                }


                if (UpgradeOverLayType == UpgradeBtnResult.BondNewMonster)
                {
                    // The scrollbar updates after the monsters read their taps, so this update's
                    // taps use the offset from the previous update.
                    monsterscrollbar.UpdateScrollBar(DeltaTime);
                }
            }
            else
            {
                if (UpgradeOverLayType == UpgradeBtnResult.AssignBondedMonsters)
                {
                    UpdateBomndedMonsterSelectionScreen(Game1Instance, localplayer, PerksButtons);
                }
            }
            
        }

        /// <summary>
        /// A tap on a monster in an unlocked backup slot marks that slot as the only bonding target
        /// and switches this overlay to the bond screen. Otherwise a release tap raises the confirm
        /// button, but only while that button's target alpha is zero.
        /// </summary>
        public void UpdateBomndedMonsterSelectionScreen(Game1 Game1Instance, Player localplayer, FramedButton[] PerksButtons)
        {
            int MonsterTapSLot;
            bool MonsterTapped;
            bool ReleaseTapped;
            int ReleaseSlot;

            // in this funtion we update the monsters, and if the player slecetc a monster that will take id to the bonding screen

            Game1Instance.UpdateMonstersForMenu(false, out MonsterTapped, out MonsterTapSLot, out ReleaseTapped, out ReleaseSlot, Vector2.Zero);
            // The slot must be below NumberOfBackUpMonsterSlotsUnlocked. With 2 unlocked, slots 0
            // and 1 react, and a tap on slot 2 falls through to the release check.
            if (MonsterTapped && MonsterTapSLot < localplayer.heroes[SelectedPlayerID].NumberOfBackUpMonsterSlotsUnlocked)
            {
                // Every flag is cleared first, so exactly one slot ends up marked.
                for (var i = 0; i < localplayer.heroes[SelectedPlayerID].PetMonsters.Length; i++)
                {
                    localplayer.heroes[SelectedPlayerID].PetMonsters[i].BondingSlotSelectedForSwap=false;
                }

                localplayer.heroes[SelectedPlayerID].PetMonsters[MonsterTapSLot].BondingSlotSelectedForSwap = true;
                // The release confirm button is hidden before the screen changes.
                PerksButtons[3].SetAlpha(false, 0f, 0f, 0f);
                SwitchToBondingScreen(Game1Instance);
            }
            else
            {
                if (ReleaseTapped)
                {
                    // Tested against the target alpha, so the raise is requested only while the
                    // button is aimed at hidden.
                    if (PerksButtons[3].fTargetAlpha == 0f)
                    { // show confimr relase button
                        PerksButtons[3].SetAlpha(false, 0f, 1f, 1f);
                    }

                }
            }
        }


        /// <summary>
        /// Changes the type to BondNewMonster, has Game1 lay monsters out for bonding-slot taps,
        /// and builds the scrollbar from the content offset that call returns. The scrollbar is
        /// active only when that offset is above 200.
        /// </summary>
        private void SwitchToBondingScreen(Game1 game1instance)
        {
           
            
            UpgradeOverLayType = UpgradeBtnResult.BondNewMonster;
            float AcutalOffsetForTAp = game1instance.SetUpMonstersForMenu((int)MonsterSelectionScreenState.AwaitingBondingSlotTap, false,false);
            // The scrollbar spans the offset Game1 returned; its position, length and other
            // numbers are fixed layout values.
            monsterscrollbar = new ScrollBar(new Vector2(225f, 200f), 350, AcutalOffsetForTAp, 100, 20f);
            // Example: an offset of 150 leaves the scrollbar built but inactive. An offset of 350
            // activates it, fades it in and sets DoNotDrawAbove_Offset to -25 before SetDoNotDraw.
            if (AcutalOffsetForTAp > 200f)
            { 
                monsterscrollbar.bActive = true;
                monsterscrollbar.FadeIn(true);
                monsterscrollbar.DoNotDrawAbove_Offset = -25f;
                monsterscrollbar.SetDoNotDraw();
            }
            else
            {
                monsterscrollbar.bActive = false;
            }
        }

        /// <summary>
        /// Shows Cost + 5 between two localized pieces, in red when the player has fewer coins than
        /// that and in goldenrod otherwise. Example: Cost 20 shows 25, which is red with 24 coins
        /// and goldenrod with 25. Both callers pass the character's current Health as Cost.
        /// </summary>
        public void DrawUpgradeCost(int Cost, SpriteBatch pointspritebatch, Vector2 ScrollerOffsetForTransitions, SpriteFont GameFont, Player localplayer)
        {
            Color CostColor = Color.Goldenrod;
            if ((Cost + 5) > localplayer.Coins)
            {
                CostColor = Color.Red;
            }

            // Placed one reference screen width plus 240 to the left of the scroller offset, at y
            // 225.
            TextFunctions.DrawJustifiedText(Localization.GetText(1989) + (Cost + 5) + Localization.GetText(1990), 2.5f, new Vector2(ScrollerOffsetForTransitions.X - Game1.ReferenceScreenRes.X - 240, 225), CostColor, 1f, GameFont, pointspritebatch, false, true);
        }

        /// <summary>
        /// Draws the heading when Game1 allows it, then the single view that matches
        /// UpgradeOverLayType, with each branch returning. A type with no branch draws only the
        /// heading.
        /// </summary>
        public void DrawUpgradeOverLayScreen(Vector2 ScrollerOffsetForTransitions, SpriteBatch pointspritebatch, SpriteFont GameFont, Player localplayer, Texture2D SpriteSheet, Dice[] CustomDiceListForSelectedCharacter, GameObject MiniDiceFrame, GameObject MiniDiceSwapTextBox, Texture2D HUDSheet,  Game1 Game1Instance, bool HeroSelectedForCustomizationRatherThanMonster)
        {
            if (Game1Instance.DrawCustomizationName)
            { // when going away from screen we dont want to redraw it
                TextFunctions.DrawJustifiedText(UpgradeString, 5f, new Vector2(Game1.ReferenceScreenRes.X * -1.5f, Game1.ReferenceScreenRes.Y * 0.17f) + ScrollerOffsetForTransitions, Color.Goldenrod, 1f, GameFont, pointspritebatch, true, true);
            }
            if (UpgradeOverLayType == UpgradeBtnResult.UpgradeHealth)
            {
                // The hero and monster views are both shifted one reference width left and pass
                // their own current Health to DrawUpgradeCost.
                if (HeroSelectedForCustomizationRatherThanMonster)
                {
                    localplayer.heroes[SelectedPlayerID].DrawOnCustomizationScreen(pointspritebatch, SpriteSheet, ScrollerOffsetForTransitions - new Vector2(Game1.ReferenceScreenRes.X, 0), GameFont, 2f, true, HUDSheet);
                    DrawUpgradeCost(localplayer.heroes[SelectedPlayerID].battledata.Health, pointspritebatch, ScrollerOffsetForTransitions, GameFont, localplayer);
                }
                else
                {

                    localplayer.heroes[SelectedPlayerID].PetMonsters[SelectedPetMonsterID].DrawPetMonsterHealthBarOnMenu(ScrollerOffsetForTransitions - new Vector2(Game1.ReferenceScreenRes.X, 0), pointspritebatch, SpriteSheet, GameFont, true, HUDSheet);
                    DrawUpgradeCost(localplayer.heroes[SelectedPlayerID].PetMonsters[SelectedPetMonsterID].petmonster.battledata.Health, pointspritebatch, ScrollerOffsetForTransitions, GameFont, localplayer);
                }
                return;
            }

            if (UpgradeOverLayType == UpgradeBtnResult.SelectedDice)
            {
                // First makes sure the swap text box is drawn once, before the first pool die's
                // frame, and only while dice descriptions are enabled.
                bool First = false;
                for (var i = 0; i < CustomDiceListForSelectedCharacter.Length; i++)
                {
                    if (!First && Game1Instance.DrawDiceDescriptions)
                    {
                        First = true;
                        MiniDiceSwapTextBox.DrawCustomColourNonUniform(pointspritebatch, HUDSheet, CustomDiceListForSelectedCharacter[i].vLocation + ScrollerOffsetForTransitions, new Vector2(MiniDiceFrame.scale, MiniDiceFrame.scale), Color.Black, 1f, 0, true);
                    }
                    MiniDiceFrame.DrawCustomColourNonUniform(pointspritebatch, HUDSheet, CustomDiceListForSelectedCharacter[i].vLocation + ScrollerOffsetForTransitions, new Vector2(MiniDiceFrame.scale, MiniDiceFrame.scale), Color.Black, 1f, 0, true);

                    // The unlock count comes from the hero or the pet monster being customized,
                    // matching the rule used by the tap handling in the update.
                    int NumberOfUnlockedDice = localplayer.heroes[SelectedPlayerID].battledata.NumberOfUnlockedDice;
                    if (!HeroSelectedForCustomizationRatherThanMonster)
                    {
                        NumberOfUnlockedDice = localplayer.heroes[SelectedPlayerID].PetMonsters[SelectedPetMonsterID].petmonster.battledata.NumberOfUnlockedDice;
                    }
                    // Same i > NumberOfUnlockedDice test as the update. With 3 unlocked, pool
                    // indices 0 to 3 draw normally and index 4 onward is darkened and padlocked.
                    if (i > NumberOfUnlockedDice)
                    { // locked !!
                        // The die is drawn dimmed at alpha 0.5 with a grey tint, and then the
                        // padlock is drawn over it at 0.6.
                        CustomDiceListForSelectedCharacter[i].Draw(pointspritebatch, SpriteSheet, CustomDiceListForSelectedCharacter[i].vLocation + ScrollerOffsetForTransitions, CustomDiceListForSelectedCharacter[i].scale * Game1.ScreenRationReductionMultiplier.Y, 0f, true, CustomDiceListForSelectedCharacter[i].DrawRect, 0.5f, new Color(0.2f, 0.2f, 0.2f));

                        // draw lockjed symbol
                        CustomDiceListForSelectedCharacter[i].Draw(pointspritebatch, SpriteSheet, CustomDiceListForSelectedCharacter[i].vLocation + ScrollerOffsetForTransitions, CustomDiceListForSelectedCharacter[i].scale * Game1.ScreenRationReductionMultiplier.Y, 0f, true, Dice.PadlockRect, 0.6f, Color.White);
                    }
                    else
                    {
                        CustomDiceListForSelectedCharacter[i].Draw(pointspritebatch, SpriteSheet, CustomDiceListForSelectedCharacter[i].vLocation + ScrollerOffsetForTransitions, CustomDiceListForSelectedCharacter[i].scale * Game1.ScreenRationReductionMultiplier.Y, 0f, true);

                        if (CustomDiceListForSelectedCharacter[i].AlreadyAssignedToActiveDiceList)
                        { // this is to remove dice in current assigned slots from the selection pool
                            
                            // The overlay rectangle from SpriteSheet uses the die's own fAlpha, so
                            // it fades together with the die.
                            CustomDiceListForSelectedCharacter[i].Draw(pointspritebatch, SpriteSheet, CustomDiceListForSelectedCharacter[i].vLocation + ScrollerOffsetForTransitions, CustomDiceListForSelectedCharacter[i].scale * Game1.ScreenRationReductionMultiplier.Y, 0f, true, new Rectangle(288, 68, 30, 33), CustomDiceListForSelectedCharacter[i].fAlpha, Color.White);

                        }
                    }
                }
                // Both text blocks share the DrawDiceDescriptions gate with the text box above.
                if (Game1Instance.DrawDiceDescriptions)
                {
                    paragraph.DrawParagraphTeletext(GameFont, pointspritebatch, ScrollerOffsetForTransitions);
                    SwapDiceParagraph.DrawParagraphTeletext(GameFont, pointspritebatch, ScrollerOffsetForTransitions);
                }
                return;
            }


            if (UpgradeOverLayType == UpgradeBtnResult.Items)
            {
                // Drawing of the items screen is delegated, with the same hero and monster
                // selection passed to its update.
                itemviewerpage.DrawItemsPage(pointspritebatch, SpriteSheet, MiniDiceFrame, GameFont, localplayer, SelectedPlayerID, HeroSelectedForCustomizationRatherThanMonster, SelectedPetMonsterID, HUDSheet);
                return;
            } 


            if (UpgradeOverLayType == UpgradeBtnResult.CustomizeAppearence)
            {
                paragraph.DrawParagraphTeletext(GameFont, pointspritebatch, ScrollerOffsetForTransitions);
                return;
            }

            if (UpgradeOverLayType == UpgradeBtnResult.SwapExistingMonster)
            {
                // The swap screen uses Game1's shared drawing of menu monsters; only the bond
                // screen passes the scrollbar.
                Game1Instance.DrawMonstersformenu(false, false,true, 1f, false);
                return;
            }

            if (UpgradeOverLayType == UpgradeBtnResult.BondNewMonster)
            {
               Game1Instance.DrawMonstersforBondingScreen(false,false,false,monsterscrollbar);
               // The scrollbar is shifted left by a fixed 2048, not by the ReferenceScreenRes
               // shifts used elsewhere in the drawing.
               monsterscrollbar.DrawScrollBar(pointspritebatch, HUDSheet, ScrollerOffsetForTransitions - new Vector2(2048f, 0));
               return;
            }
            // The assign screen uses Game1's own bonding-screen drawing, with no scrollbar.
            if (UpgradeOverLayType == UpgradeBtnResult.AssignBondedMonsters)
            {
                Game1Instance.DrawBondingScreenMonstersformenu();
                return;
            }
            
            
        }

        /// <summary>
        /// Maps a DiceType to its localized description through a chain of equality tests,
        /// returning on the first match. Most types fetch one localized string. The Multi types
        /// either fill format templates with counts or join several localized pieces with spaces
        /// and an " X" suffix. A type with no case returns the fallback text set first. The method
        /// is static and public and needs no overlay state.
        /// </summary>
        public static string GetDiceTypeToDiceDescString(DiceType selecteddicetype)
        {
            string String = "NULL DESCRIPTION";

           
            // Basic attack family: the ids step by two from 634 to 656, in the order plain,
            // multipliers 1_2 to 1_6, multiplier greater-than, then greater-than.
            if (selecteddicetype == DiceType.Attack)
            {
                String = Localization.GetText(634);
                return String;
            }


            if (selecteddicetype == DiceType.Attack_Multiplier1_2)
            {
                String = Localization.GetText(636);
                return String;
            }

            if (selecteddicetype == DiceType.Attack_Multiplier1_3)
            {
                String = Localization.GetText(638);
                return String;
            }

            if (selecteddicetype == DiceType.Attack_Multiplier1_4)
            {
                String = Localization.GetText(640);
                return String;
            }

            if (selecteddicetype == DiceType.Attack_Multiplier1_5)
            {
                String = Localization.GetText(642);
                return String;
            }

            if (selecteddicetype == DiceType.Attack_Multiplier1_6)
            {
                String = Localization.GetText(644);
                return String;
            }

            if (selecteddicetype == DiceType.Attack_Multiplier_GreaterThanOne)
            {
                String = Localization.GetText(646);
                return String;
            }
            if (selecteddicetype == DiceType.Attack_Multiplier_GreaterThanTwo)
            {
                String = Localization.GetText(648);
                return String;
            }
            if (selecteddicetype == DiceType.Attack_Multiplier_GreaterThanThree)
            {
                String = Localization.GetText(650);
                return String;
            }

            if (selecteddicetype == DiceType.Attack_GreaterThanOne)
            {
                String = Localization.GetText(652);
                return String;
            }

            if (selecteddicetype == DiceType.Attack_GreaterThanTwo)
            {
                String = Localization.GetText(654);
                return String;
            }

            if (selecteddicetype == DiceType.Attack_GreaterThanThree)
            {
                String = Localization.GetText(656);
                return String;
            }

            // Health family: the ids step by two from 658 to 680, in the order plain,
            // greater-than, then multipliers.
            if (selecteddicetype == DiceType.Health)
            {
                String = Localization.GetText(658);
                return String;
            }
            if (selecteddicetype == DiceType.Health_GreaterThanOne)
            {
                String = Localization.GetText(660);
                return String;
            }
            if (selecteddicetype == DiceType.Health_GreaterThanTwo)
            {
                String = Localization.GetText(662);
                return String;
            }
            if (selecteddicetype == DiceType.Health_GreaterThanThree)
            {
                String = Localization.GetText(664);
                return String;
            }


            if (selecteddicetype == DiceType.HealthMult1_2)
            {
                String = Localization.GetText(666);
                return String;
            }
            if (selecteddicetype == DiceType.HealthMult1_3)
            {
                String = Localization.GetText(668);
                return String;
            }
            if (selecteddicetype == DiceType.HealthMult1_4)
            {
                String = Localization.GetText(670);
                return String;
            }
            if (selecteddicetype == DiceType.HealthMult1_5)
            {
                String = Localization.GetText(672);
                return String;
            }
            if (selecteddicetype == DiceType.HealthMult1_6)
            {
                String = Localization.GetText(674);
                return String;
            }
            if (selecteddicetype == DiceType.HealthMult_GreaterThanOne)
            {
                String = Localization.GetText(676);
                return String;
            }

            if (selecteddicetype == DiceType.HealthMult_GreaterThanTwo)
            {
                String = Localization.GetText(678);
                return String;
            }
            if (selecteddicetype == DiceType.HealthMult_GreaterThanThree)
            {
                String = Localization.GetText(680);
                return String;
            }

            // DigitDiceA sits between the health and poison id ranges.
            if (selecteddicetype == DiceType.DigitDiceA)
            {
                String = Localization.GetText(682);
                return String;
            }

            // Poison uses 683, then steps by two from 685 to 693 for the times-two to times-six
            // variants.
            if (selecteddicetype == DiceType.PoisonDice)
            {
                String = Localization.GetText(683);
                return String;
            }
            if (selecteddicetype == DiceType.PoisonDiceTimesTwo)
            {
                String = Localization.GetText(685);
                return String;
            }
            if (selecteddicetype == DiceType.PoisonDiceTimesThree)
            {
                String = Localization.GetText(687);
                return String;
            }
            if (selecteddicetype == DiceType.PoisonDiceTimesFour)
            {
                String = Localization.GetText(689);
                return String;
            }
            if (selecteddicetype == DiceType.PoisonDiceTimesFive)
            {
                String = Localization.GetText(691);
                return String;
            }
            if (selecteddicetype == DiceType.PoisonDieceTimesSix)
            {
                String = Localization.GetText(693);
                return String;
            }

            // Attack times variants step by two from 695 to 703.
            if (selecteddicetype == DiceType.AttackDiceTimestwo)
            {
                String = Localization.GetText(695);
                return String;
            }
            if (selecteddicetype == DiceType.AttackDiceTimesThree)
            {
                String = Localization.GetText(697);
                return String;
            }
            if (selecteddicetype == DiceType.AttackDiceTimesFour)
            {
                String = Localization.GetText(699);
                return String;
            }
            if (selecteddicetype == DiceType.AttackDiceTimesFive)
            {
                String = Localization.GetText(701);
                return String;
            }
            if (selecteddicetype == DiceType.AttackDiceTimesSix)
            {
                String = Localization.GetText(703);
                return String;
            }



            // The Fire ids are not in the order of the cases: plain is 705, multipliers 1_2 to 1_6
            // are 706 to 710, multiplier greater-than is 711 to 713, greater-than is 714 to 716
            // and times is 717 to 721.
            if (selecteddicetype == DiceType.Fire_At)
            {
                String = Localization.GetText(705);
                return String;
            }

          

            // Greater-than cases take the later ids 714 to 716, even though they are tested before
            // the multiplier cases.
            if (selecteddicetype == DiceType.Fire_At_GreaterThanOne)
            {
                String = Localization.GetText(714);
                return String;
            }
            if (selecteddicetype == DiceType.Fire_At_GreaterThanTwo)
            {
                String = Localization.GetText(715);
                return String;
            }
            if (selecteddicetype == DiceType.Fire_At_GreaterThanThree)
            {
                String = Localization.GetText(716);
                return String;
            }


            if (selecteddicetype == DiceType.Fire_At_Multiplier_GreaterThanOne)
            {
                String = Localization.GetText(711);
                return String;
            }
            if (selecteddicetype == DiceType.Fire_At_Multiplier_GreaterThanTwo)
            {
                String = Localization.GetText(712);
                return String;
            }
            if (selecteddicetype == DiceType.Fire_At_Multiplier_GreaterThanThree)
            {
                String = Localization.GetText(713);
                return String;
            }

            if (selecteddicetype == DiceType.Fire_At_Multiplier1_2)
            {
                String = Localization.GetText(706);
                return String;
            }
            if (selecteddicetype == DiceType.Fire_At_Multiplier1_3)
            {
                String = Localization.GetText(707);
                return String;
            }
            if (selecteddicetype == DiceType.Fire_At_Multiplier1_4)
            {
                String = Localization.GetText(708);
                return String;
            }
            if (selecteddicetype == DiceType.Fire_At_Multiplier1_5)
            {
                String = Localization.GetText(709);
                return String;
            }
            if (selecteddicetype == DiceType.Fire_At_Multiplier1_6)
            {
                String = Localization.GetText(710);
                return String;
            }

            // Fire times variants run consecutively from 717 to 721.
            if (selecteddicetype == DiceType.Fire_AtDiceTimestwo)
            {
                String = Localization.GetText(717);
                return String;
            }
            if (selecteddicetype == DiceType.Fire_AtDiceTimesThree)
            {
                String = Localization.GetText(718);
                return String;
            }
            if (selecteddicetype == DiceType.Fire_AtDiceTimesFour)
            {
                String = Localization.GetText(719);
                return String;
            }
            if (selecteddicetype == DiceType.Fire_AtDiceTimesFive)
            {
                String = Localization.GetText(720);
                return String;
            }
            if (selecteddicetype == DiceType.Fire_AtDiceTimesSix)
            {
                String = Localization.GetText(721);
                return String;
            }

          
            // Forest follows the Fire layout: plain 739, multipliers 740 to 744, multiplier
            // greater-than 745 to 747, greater-than 748 to 750, times 751 to 755.
            if (selecteddicetype == DiceType.Forest_At)
            {
                String = Localization.GetText(739);
                return String;
            }



            if (selecteddicetype == DiceType.Forest_At_GreaterThanOne)
            {
                String = Localization.GetText(748);
                return String;
            }
            if (selecteddicetype == DiceType.Forest_At_GreaterThanTwo)
            {
                String = Localization.GetText(749);
                return String;
            }
            if (selecteddicetype == DiceType.Forest_At_GreaterThanThree)
            {
                String = Localization.GetText(750);
                return String;
            }


            if (selecteddicetype == DiceType.Forest_At_Multiplier_GreaterThanOne)
            {
                String = Localization.GetText(745);
                return String;
            }
            if (selecteddicetype == DiceType.Forest_At_Multiplier_GreaterThanTwo)
            {
                String = Localization.GetText(746);
                return String;
            }
            if (selecteddicetype == DiceType.Forest_At_Multiplier_GreaterThanThree)
            {
                String = Localization.GetText(747);
                return String;
            }

            if (selecteddicetype == DiceType.Forest_At_Multiplier1_2)
            {
                String = Localization.GetText(740);
                return String;
            }
            if (selecteddicetype == DiceType.Forest_At_Multiplier1_3)
            {
                String = Localization.GetText(741);
                return String;
            }
            if (selecteddicetype == DiceType.Forest_At_Multiplier1_4)
            {
                String = Localization.GetText(742);
                return String;
            }
            if (selecteddicetype == DiceType.Forest_At_Multiplier1_5)
            {
                String = Localization.GetText(743);
                return String;
            }
            if (selecteddicetype == DiceType.Forest_At_Multiplier1_6)
            {
                String = Localization.GetText(744);
                return String;
            }

            if (selecteddicetype == DiceType.Forest_AtDiceTimestwo)
            {
                String = Localization.GetText(751);
                return String;
            }
            if (selecteddicetype == DiceType.Forest_AtDiceTimesThree)
            {
                String = Localization.GetText(752);
                return String;
            }
            if (selecteddicetype == DiceType.Forest_AtDiceTimesFour)
            {
                String = Localization.GetText(753);
                return String;
            }
            if (selecteddicetype == DiceType.Forest_AtDiceTimesFive)
            {
                String = Localization.GetText(754);
                return String;
            }
            if (selecteddicetype == DiceType.Forest_AtDiceTimesSix)
            {
                String = Localization.GetText(755);
                return String;
            }
            
            // Water follows the same layout at lower ids: plain 722, multipliers 723 to 727,
            // multiplier greater-than 728 to 730, greater-than 731 to 733, times 734 to 738.
            if (selecteddicetype == DiceType.Water_At)
            {
                String = Localization.GetText(722);
                return String;
            }



            if (selecteddicetype == DiceType.Water_At_GreaterThanOne)
            {
                String = Localization.GetText(731);
                return String;
            }
            if (selecteddicetype == DiceType.Water_At_GreaterThanTwo)
            {
                String = Localization.GetText(732);
                return String;
            }
            if (selecteddicetype == DiceType.Water_At_GreaterThanThree)
            {
                String = Localization.GetText(733);
                return String;
            }


            if (selecteddicetype == DiceType.Water_At_Multiplier_GreaterThanOne)
            {
                String = Localization.GetText(728);
                return String;
            }
            if (selecteddicetype == DiceType.Water_At_Multiplier_GreaterThanTwo)
            {
                String = Localization.GetText(729);
                return String;
            }
            if (selecteddicetype == DiceType.Water_At_Multiplier_GreaterThanThree)
            {
                String = Localization.GetText(730);
                return String;
            }
            if (selecteddicetype == DiceType.Water_At_Multiplier1_2)
            {
                String = Localization.GetText(723);
                return String;
            }
            if (selecteddicetype == DiceType.Water_At_Multiplier1_3)
            {
                String = Localization.GetText(724);
                return String;
            }
            if (selecteddicetype == DiceType.Water_At_Multiplier1_4)
            {
                String = Localization.GetText(725);
                return String;
            }
            if (selecteddicetype == DiceType.Water_At_Multiplier1_5)
            {
                String = Localization.GetText(726);
                return String;
            }
            if (selecteddicetype == DiceType.Water_At_Multiplier1_6)
            {
                String = Localization.GetText(727);
                return String;
            }

            if (selecteddicetype == DiceType.Water_AtDiceTimestwo)
            {
                String = Localization.GetText(734);
                return String;
            }
            if (selecteddicetype == DiceType.Water_AtDiceTimesThree)
            {
                String = Localization.GetText(735);
                return String;
            }
            if (selecteddicetype == DiceType.Water_AtDiceTimesFour)
            {
                String = Localization.GetText(736);
                return String;
            }
            if (selecteddicetype == DiceType.Water_AtDiceTimesFive)
            {
                String = Localization.GetText(737);
                return String;
            }
            if (selecteddicetype == DiceType.Water_AtDiceTimesSix)
            {
                String = Localization.GetText(738);
                return String;
            }

            // Locked has its own description, which is also what the dice screen shows when a
            // Locked slot is flagged.
            if (selecteddicetype == DiceType.Locked)
            {
                String = Localization.GetText(633);
                return String;
            }

            // The Multi health types fill the 2159 template with one count: 1 for MultiHealth, 3
            // for MultiHealthResult3_6 and 4 for MultiHealthResult4_6.
            if (selecteddicetype == DiceType.MultiHealth)
            {
                String = string.Format(Localization.GetText(2159), 1);
                return String;
            }

            if (selecteddicetype == DiceType.MultiHealthResult3_6)
            {
                String = string.Format(Localization.GetText(2159), 3);
                return String;
            }

            if (selecteddicetype == DiceType.MultiHealthResult4_6)
            {
                String = string.Format(Localization.GetText(2159), 4);
                return String;
            }

            // The times variants fill the 2160 template with two arguments, 1 and the multiplier;
            // MultiHealthTimes_3, for example, passes 1 and 3 as {0} and {1}.
            if (selecteddicetype == DiceType.MultiHealthTimes_2)
            {
                String = string.Format(Localization.GetText(2160), 1,2);
                return String;
            }

            if (selecteddicetype == DiceType.MultiHealthTimes_3)
            {
                String = string.Format(Localization.GetText(2160), 1, 3);
                return String;
            }

            if (selecteddicetype == DiceType.MultiHealthTimes_4)
            {
                String = string.Format(Localization.GetText(2160), 1, 4);
                return String;
            }

            if (selecteddicetype == DiceType.MultiHealthTimes_5)
            {
                String = string.Format(Localization.GetText(2160), 1, 5);
                return String;
            }

            if (selecteddicetype == DiceType.MultiHealthTimes_6)
            {
                String = string.Format(Localization.GetText(2160), 1, 6);
                return String;
            }

            // MultiAttack is the bare 2161 text; the variants below append further pieces after a
            // space.
            if (selecteddicetype == DiceType.MultiAttack )
            {
                String = Localization.GetText(2161);
                
                return String;
            }
            // The number passed to the 2163 template is one above the number in the type name:
            // GreaterThan1 formats with 2, GreaterThan2 with 3, and GreaterThan3 with 4.
            if (selecteddicetype == DiceType.MultiAttackGreaterThan1)
            {
                String = Localization.GetText(2161) +" "+ string.Format(Localization.GetText(2163), 2);

                return String;
            }
            if (selecteddicetype == DiceType.MultiAttackGreaterThan2)
            {
                String = Localization.GetText(2161) + " " + string.Format(Localization.GetText(2163), 3);

                return String;
            }
            if (selecteddicetype == DiceType.MultiAttackGreaterThan3)
            {
                String = Localization.GetText(2161) + " " + string.Format(Localization.GetText(2163), 4);

                return String;
            }

            // Times variants append the 2164 text and a literal multiplier, so MultiAttackTimes4
            // ends in " X4".
            if (selecteddicetype == DiceType.MultiAttackTimes2)
            {
                String = Localization.GetText(2161) + " "+ Localization.GetText(2164) + " X2";

                return String;
            }
            if (selecteddicetype == DiceType.MultiAttackTimes3)
            {
                String = Localization.GetText(2161) + " " + Localization.GetText(2164) + " X3";

                return String;
            }
            if (selecteddicetype == DiceType.MultiAttackTimes4)
            {
                String = Localization.GetText(2161) + " " + Localization.GetText(2164) + " X4";

                return String;
            }

            if (selecteddicetype == DiceType.MultiAttackTimes5)
            {
                String = Localization.GetText(2161) + " " + Localization.GetText(2164) + " X5";

                return String;
            }
            if (selecteddicetype == DiceType.MultiAttackTimes6)
            {
                String = Localization.GetText(2161) + " " + Localization.GetText(2164) + " X6";

                return String;
            }

            
            // The Multi fire types append the 2164 text after the base and any greater-than piece.
            if (selecteddicetype == DiceType.MultiFire_Attack)
            {
                String = Localization.GetText(2161) +" "+Localization.GetText(2164);
                
                return String;
            }
            if (selecteddicetype == DiceType.MultiFire_AttackGreaterThan1)
            {
                String = Localization.GetText(2161) + " " + string.Format(Localization.GetText(2163), 2) +" "+ Localization.GetText(2164);

                return String;
            }
            if (selecteddicetype == DiceType.MultiFire_AttackGreaterThan2)
            {
                String = Localization.GetText(2161) + " " + string.Format(Localization.GetText(2163), 3) + " " + Localization.GetText(2164);

                return String;
            }
            if (selecteddicetype == DiceType.MultiFire_AttackGreaterThan3)
            {
                String = Localization.GetText(2161) + " " + string.Format(Localization.GetText(2163), 4) + " " + Localization.GetText(2164);

                return String;
            }

            if (selecteddicetype == DiceType.MultiFire_AttackTimes2)
            {
                String = Localization.GetText(2161) + " " + Localization.GetText(2164) + " X2";

                return String;
            }
            if (selecteddicetype == DiceType.MultiFire_AttackTimes3)
            {
                String = Localization.GetText(2161) + " " + Localization.GetText(2164) + " X3";

                return String;
            }
            if (selecteddicetype == DiceType.MultiFire_AttackTimes4)
            {
                String = Localization.GetText(2161) + " " + Localization.GetText(2164) + " X4";

                return String;
            }

            if (selecteddicetype == DiceType.MultiFire_AttackTimes5)
            {
                String = Localization.GetText(2161) + " " + Localization.GetText(2164) + " X5";

                return String;
            }
            if (selecteddicetype == DiceType.MultiFire_AttackTimes6)
            {
                String = Localization.GetText(2161) + " " + Localization.GetText(2164) + " X6";

                return String;
            }


            // The Multi forest types follow the fire pattern, with 2168 as the appended piece.
            if (selecteddicetype == DiceType.MultiForest_Attack)
            {
                String = Localization.GetText(2161) + " " +Localization.GetText(2168);
                
                return String;
            }
            if (selecteddicetype == DiceType.MultiForest_AttackGreaterThan1)
            {
                String = Localization.GetText(2161) + " " + string.Format(Localization.GetText(2163), 2) + " " + Localization.GetText(2168);

                return String;
            }
            if (selecteddicetype == DiceType.MultiForest_AttackGreaterThan2)
            {
                String = Localization.GetText(2161) + " " + string.Format(Localization.GetText(2163), 3) + " " + Localization.GetText(2168);

                return String;
            }
            if (selecteddicetype == DiceType.MultiForest_AttackGreaterThan3)
            {
                String = Localization.GetText(2161) + " " + string.Format(Localization.GetText(2163), 4) + " " + Localization.GetText(2168);

                return String;
            }

            if (selecteddicetype == DiceType.MultiForest_AttackTimes2)
            {
                String = Localization.GetText(2161) + " " + Localization.GetText(2168) + " X2";

                return String;
            }
            if (selecteddicetype == DiceType.MultiForest_AttackTimes3)
            {
                String = Localization.GetText(2161) + " " + Localization.GetText(2168) + " X3";

                return String;
            }
            if (selecteddicetype == DiceType.MultiForest_AttackTimes4)
            {
                String = Localization.GetText(2161) + " " + Localization.GetText(2168) + " X4";

                return String;
            }

            if (selecteddicetype == DiceType.MultiForest_AttackTimes5)
            {
                String = Localization.GetText(2161) + " " + Localization.GetText(2168) + " X5";

                return String;
            }
            if (selecteddicetype == DiceType.MultiForest_AttackTimes6)
            {
                String = Localization.GetText(2161) + " " + Localization.GetText(2168) + " X6";

                return String;
            }

            // The Multi water types start from the same 2161 base.
            if (selecteddicetype == DiceType.MultiWater_Attack)
            {
                String = Localization.GetText(2161);
                
                return String;
            }
            // The water greater-than variants append 2165 after the formatted count, with the same
            // count-plus-one rule as the other Multi types.
            if (selecteddicetype == DiceType.MultiWater_AttackGreaterThan1)
            {
                String = Localization.GetText(2161) + " " + string.Format(Localization.GetText(2163), 2) +" "+ Localization.GetText(2165);

                return String;
            }
            if (selecteddicetype == DiceType.MultiWater_AttackGreaterThan2)
            {
                String = Localization.GetText(2161) + " " + string.Format(Localization.GetText(2163), 3) + " " + Localization.GetText(2165);

                return String;
            }
            if (selecteddicetype == DiceType.MultiWater_AttackGreaterThan3)
            {
                String = Localization.GetText(2161) + " " + string.Format(Localization.GetText(2163), 4) + " " + Localization.GetText(2165);

                return String;
            }

            if (selecteddicetype == DiceType.MultiWater_AttackTimes2)
            {
                String = Localization.GetText(2161) + " " + Localization.GetText(2168) + " X2";

                return String;
            }
            if (selecteddicetype == DiceType.MultiWater_AttackTimes3)
            {
                String = Localization.GetText(2161) + " " + Localization.GetText(2168) + " X3";

                return String;
            }
            if (selecteddicetype == DiceType.MultiWater_AttackTimes4)
            {
                String = Localization.GetText(2161) + " " + Localization.GetText(2168) + " X4";

                return String;
            }

            if (selecteddicetype == DiceType.MultiWater_AttackTimes5)
            {
                String = Localization.GetText(2161) + " " + Localization.GetText(2168) + " X5";

                return String;
            }
            if (selecteddicetype == DiceType.MultiWater_AttackTimes6)
            {
                String = Localization.GetText(2161) + " " + Localization.GetText(2168) + " X6";

                return String;
            }

            // The Multi poison types use the 2166 template with counts 1 to 4, for plain through
            // GreaterThan3.
            if (selecteddicetype == DiceType.MultiPoison )
            {
                String = string.Format(Localization.GetText(2166), 1);
                return String;
            }

            if (selecteddicetype == DiceType.MultiPoisonGreaterThan1 )
            {
                String = string.Format(Localization.GetText(2166), 2);
                return String;
            }

            if (selecteddicetype == DiceType.MultiPoisonGreaterThan2 )
            {
                String = string.Format(Localization.GetText(2166), 3);
                return String;
            }

            if (selecteddicetype == DiceType.MultiPoisonGreaterThan3 )
            {
                String = string.Format(Localization.GetText(2166), 4);
                return String;
            }

            // The poison times variants pass 1 and the multiplier to the 2167 template, in the
            // same way as the health times variants.
            if (selecteddicetype == DiceType.MultiPoisonTimes2 )
            {
                String = string.Format(Localization.GetText(2167), 1, 2);
                return String;
            }
            if (selecteddicetype == DiceType.MultiPoisonTimes3 )
            {
                String = string.Format(Localization.GetText(2167), 1, 3);
                return String;
            }

            if (selecteddicetype == DiceType.MultiPoisonTimes4 )
            {
                String = string.Format(Localization.GetText(2167), 1, 4);
                return String;
            }
            if (selecteddicetype == DiceType.MultiPoisonTimes5 )
            {
                String = string.Format(Localization.GetText(2167), 1, 5);
                return String;
            }

            if (selecteddicetype == DiceType.MultiPoisonTimes6 )
            {
                String = string.Format(Localization.GetText(2167), 1, 6);
                return String;
            }


          


            // *************** vampire

            if (selecteddicetype == DiceType.Vampire)
            {
                // Vampire ids step by two: plain 2431, multipliers 2433 to 2441, greater-than 2443
                // to 2447, times 2449 to 2457.
                String = Localization.GetText(2431);
                return String;
            }
            if (selecteddicetype == DiceType.Vampire_GreaterThanOne)
            {
                String = Localization.GetText(2443);
                return String;
            }
            if (selecteddicetype == DiceType.Vampire_GreaterThanTwo)
            {
                String = Localization.GetText(2445);
                return String;
            }
            if (selecteddicetype == DiceType.Vampire_GreaterThanThree)
            {
                String = Localization.GetText(2447);
                return String;
            }
            if (selecteddicetype == DiceType.Vampire_Multiplier1_2)
            {
                String = Localization.GetText(2433);
                return String;
            }
            if (selecteddicetype == DiceType.Vampire_Multiplier1_3)
            {
                String = Localization.GetText(2435);
                return String;
            }
            if (selecteddicetype == DiceType.Vampire_Multiplier1_4)
            {
                String = Localization.GetText(2437);
                return String;
            }
            if (selecteddicetype == DiceType.Vampire_Multiplier1_5)
            {
                String = Localization.GetText(2439);
                return String;
            }
            if (selecteddicetype == DiceType.Vampire_Multiplier1_6)
            {
                String = Localization.GetText(2441);
                return String;
            }
            if (selecteddicetype == DiceType.VampireTimes2)
            {
                String = Localization.GetText(2449);
                return String;
            }
            if (selecteddicetype == DiceType.VampireTimes3)
            {
                String = Localization.GetText(2451);
                return String;
            }
            if (selecteddicetype == DiceType.VampireTimes4)
            {
                String = Localization.GetText(2453);
                return String;
            }
            if (selecteddicetype == DiceType.VampireTimes5)
            {
                String = Localization.GetText(2455);
                return String;
            }
            if (selecteddicetype == DiceType.VampireTimes6)
            {
                String = Localization.GetText(2457);
                return String;
            }



            // The element vampire families use consecutive ids. For fire: plain 2459, multipliers
            // 2460 to 2464, greater-than 2465 to 2467, times 2468 to 2472.
            if (selecteddicetype == DiceType.VampireFire)
            {
                String = Localization.GetText(2459);
                return String;
            }
            if (selecteddicetype == DiceType.VampireFire_GreaterThanOne)
            {
                String = Localization.GetText(2465);
                return String;
            }
            if (selecteddicetype == DiceType.VampireFire_GreaterThanTwo)
            {
                String = Localization.GetText(2466);
                return String;
            }
            if (selecteddicetype == DiceType.VampireFire_GreaterThanThree)
            {
                String = Localization.GetText(2467);
                return String;
            }
            if (selecteddicetype == DiceType.VampireFire_Multiplier1_2)
            {
                String = Localization.GetText(2460);
                return String;
            }
            if (selecteddicetype == DiceType.VampireFire_Multiplier1_3)
            {
                String = Localization.GetText(2461);
                return String;
            }
            if (selecteddicetype == DiceType.VampireFire_Multiplier1_4)
            {
                String = Localization.GetText(2462);
                return String;
            }
            if (selecteddicetype == DiceType.VampireFire_Multiplier1_5)
            {
                String = Localization.GetText(2463);
                return String;
            }
            if (selecteddicetype == DiceType.VampireFire_Multiplier1_6)
            {
                String = Localization.GetText(2464);
                return String;
            }
            if (selecteddicetype == DiceType.VampireFireTimes2)
            {
                String = Localization.GetText(2468);
                return String;
            }
            if (selecteddicetype == DiceType.VampireFireTimes3)
            {
                String = Localization.GetText(2469);
                return String;
            }
            if (selecteddicetype == DiceType.VampireFireTimes4)
            {
                String = Localization.GetText(2470);
                return String;
            }
            if (selecteddicetype == DiceType.VampireFireTimes5)
            {
                String = Localization.GetText(2471);
                return String;
            }
            if (selecteddicetype == DiceType.VampireFireTimes6)
            {
                String = Localization.GetText(2472);
                return String;
            }


            // Vampire water continues the sequence: plain 2473, multipliers 2474 to 2478,
            // greater-than 2479 to 2481, times 2482 to 2486.
            if (selecteddicetype == DiceType.VampireWater)
            {
                String = Localization.GetText(2473);
                return String;
            }
            if (selecteddicetype == DiceType.VampireWater_GreaterThanOne)
            {
                String = Localization.GetText(2479);
                return String;
            }
            if (selecteddicetype == DiceType.VampireWater_GreaterThanTwo)
            {
                String = Localization.GetText(2480);
                return String;
            }
            if (selecteddicetype == DiceType.VampireWater_GreaterThanThree)
            {
                String = Localization.GetText(2481);
                return String;
            }
            if (selecteddicetype == DiceType.VampireWater_Multiplier1_2)
            {
                String = Localization.GetText(2474);
                return String;
            }
            if (selecteddicetype == DiceType.VampireWater_Multiplier1_3)
            {
                String = Localization.GetText(2475);
                return String;
            }
            if (selecteddicetype == DiceType.VampireWater_Multiplier1_4)
            {
                String = Localization.GetText(2476);
                return String;
            }
            if (selecteddicetype == DiceType.VampireWater_Multiplier1_5)
            {
                String = Localization.GetText(2477);
                return String;
            }
            if (selecteddicetype == DiceType.VampireWater_Multiplier1_6)
            {
                String = Localization.GetText(2478);
                return String;
            }
            if (selecteddicetype == DiceType.VampireWaterTimes2)
            {
                String = Localization.GetText(2482);
                return String;
            }
            if (selecteddicetype == DiceType.VampireWaterTimes3)
            {
                String = Localization.GetText(2483);
                return String;
            }
            if (selecteddicetype == DiceType.VampireWaterTimes4)
            {
                String = Localization.GetText(2484);
                return String;
            }
            if (selecteddicetype == DiceType.VampireWaterTimes5)
            {
                String = Localization.GetText(2485);
                return String;
            }
            if (selecteddicetype == DiceType.VampireWaterTimes6)
            {
                String = Localization.GetText(2486);
                return String;
            }



            // Vampire forest ends the sequence: plain 2487, multipliers 2488 to 2492, greater-than
            // 2493 to 2495, times 2496 to 2500.
            if (selecteddicetype == DiceType.VampireForest)
            {
                String = Localization.GetText(2487);
                return String;
            }
            if (selecteddicetype == DiceType.VampireForest_GreaterThanOne)
            {
                String = Localization.GetText(2493);
                return String;
            }
            if (selecteddicetype == DiceType.VampireForest_GreaterThanTwo)
            {
                String = Localization.GetText(2494);
                return String;
            }
            if (selecteddicetype == DiceType.VampireForest_GreaterThanThree)
            {
                String = Localization.GetText(2495);
                return String;
            }
            if (selecteddicetype == DiceType.VampireForest_Multiplier1_2)
            {
                String = Localization.GetText(2488);
                return String;
            }
            if (selecteddicetype == DiceType.VampireForest_Multiplier1_3)
            {
                String = Localization.GetText(2489);
                return String;
            }
            if (selecteddicetype == DiceType.VampireForest_Multiplier1_4)
            {
                String = Localization.GetText(2490);
                return String;
            }
            if (selecteddicetype == DiceType.VampireForest_Multiplier1_5)
            {
                String = Localization.GetText(2491);
                return String;
            }
            if (selecteddicetype == DiceType.VampireForest_Multiplier1_6)
            {
                String = Localization.GetText(2492);
                return String;
            }
            if (selecteddicetype == DiceType.VampireForestTimes2)
            {
                String = Localization.GetText(2496);
                return String;
            }
            if (selecteddicetype == DiceType.VampireForestTimes3)
            {
                String = Localization.GetText(2497);
                return String;
            }
            if (selecteddicetype == DiceType.VampireForestTimes4)
            {
                String = Localization.GetText(2498);
                return String;
            }
            if (selecteddicetype == DiceType.VampireForestTimes5)
            {
                String = Localization.GetText(2499);
                return String;
            }
            if (selecteddicetype == DiceType.VampireForestTimes6)
            {
                String = Localization.GetText(2500);
                return String;
            }

            // Reached only when no case matched, returning the fallback text set at the top.
            return String;
        }

        /// <summary>
        /// Instance wrapper that reads the stored selecteddicetype, so SetUpParagraphText has to
        /// have set it first.
        /// </summary>
        private string GetDescriptionString()
        {
            return GetDiceTypeToDiceDescString(selecteddicetype);
        }

       
            /// <summary>
            /// Sets the perks buttons, moves the submenu off screen, clears the customization HUD,
            /// builds the item viewer for the selected hero or monster, sets the heading, and tells
            /// each upgrade button the active type.
            /// </summary>
            private void SetUpScreenForItems(Game1 game1instance, FramedButton[] PerksButtons, UpgradeBtnResult UpgradeOverLayType, UpgradeButton[] upgradebuttons, SpriteFont GameFont, Player localplayer, bool HeroSelectedForCustomizationRatherThanMonster)
        {


            // lerp perks buttons
            SetPerksButtonAlphas(PerksButtons);

            game1instance.LerpSubMenuOffScreen(false, false, false, true);
            game1instance.SetCustomizationHUD(false, false, false);

           

            // "this." is needed because the parameter has the same name as the field.
            this.UpgradeOverLayType = UpgradeOverLayType;

            itemviewerpage.SetUpItemsScreen(localplayer, SelectedPlayerID, HeroSelectedForCustomizationRatherThanMonster,SelectedPetMonsterID);
            UpgradeString = Localization.GetText(1994);

            SetPerksButtonAlphas(PerksButtons);

            for (var i = 0; i < upgradebuttons.Length; i++)
            {
                upgradebuttons[i].FadeOutAllButThis(UpgradeOverLayType); // fades buttons on, makes upgrade button green etc
            }
          

        }

        /// <summary>
        /// Moves the submenu off screen, lays monsters out through Game1, hides upgrade buttons 0
        /// and 3, and sets the perks buttons and hero layout. If a monster was just bonded to a
        /// slot, it preselects that slot and offers the confirm-switch perks buttons.
        /// </summary>
        private void SetUpScreenForSwapMonster(Game1 game1instance, FramedButton[] PerksButtons, UpgradeBtnResult result, UpgradeButton[] upgradebuttons)
        {
            game1instance.LerpSubMenuOffScreen(false, false, false, true);



            // Same layout state as SwitchToBondingScreen; the only difference is the third
            // argument.
            float AcutalOffsetForTAp = game1instance.SetUpMonstersForMenu((int)MonsterSelectionScreenState.AwaitingBondingSlotTap, false,true);
           

            upgradebuttons[0].SetAlpha(false, 0,0,0); 
            upgradebuttons[3].SetAlpha(false, 0,0,0); 

            // lerp perks buttons
            SetPerksButtonAlphas(PerksButtons);

            game1instance.SetMenuHero_ScaleAndOffset(false, false, result, false, SelectedPlayerID,false);

            // -1 means no slot; DeactivateMonsterScreen resets it when not leaving from the
            // monster screen. A value of 2, for example, marks Monsters[2, 0] as selected.
            if (game1instance.MonsterSlotThatMonsterWasJustBondedTo != -1)
            {
                game1instance.Monsters[game1instance.MonsterSlotThatMonsterWasJustBondedTo, 0].MonsterSelected = true;
                game1instance.SetNewPerksButtons(ButtonResult.ConfirmSwitchMonster, true);
            }
        }

        /// <summary>
        /// The heading is set for both hero and monster. The hero path uses the health-upgrade hero
        /// layout. The monster path uses the SwapExistingMonster layout, moves the customization
        /// monster to its health position and sends both monster swap buttons off screen. In both
        /// paths the chosen character's health bar switches to its upgrade-screen display.
        /// </summary>
        private void SetUpScreenForHealthUpgrade(FramedButton[] PerksButtons, Game1 game1instance, UpgradeBtnResult UpgradeOverLayType, Player localplayer, bool HeroSelectedForCustomizationRatherThanMonster, FramedButton[] MonsterSwapButtons, MonsterCustomizationController[] monstercustomizationControler)
        {
            // lerp perks buttons
            SetPerksButtonAlphas(PerksButtons);

            game1instance.SetCustomizationHUD(false, false, false);
            game1instance.LerpSubMenuOffScreen(false, false, false, true);




            UpgradeString = Localization.GetText(1995);
            if (HeroSelectedForCustomizationRatherThanMonster)
            {

                        game1instance.SetMenuHero_ScaleAndOffset(false, false, UpgradeOverLayType, false, SelectedPlayerID,false);

                 localplayer.heroes[SelectedPlayerID].battledata.characterhealthbar.SetMultipliedHealthForUpgradeScree();
            }
            else
            {
                
                // The monster path passes SwapExistingMonster rather than UpgradeHealth to the
                // hero layout.
                game1instance.SetMenuHero_ScaleAndOffset(false, false, UpgradeBtnResult.SwapExistingMonster, false, SelectedPlayerID,false);
                monstercustomizationControler[0].LerpMonsterToHealthUpgrade();
                    

                localplayer.heroes[SelectedPlayerID].PetMonsters[SelectedPetMonsterID].petmonster.battledata.characterhealthbar.SetMultipliedHealthForUpgradeScree();

                MonsterSwapButtons[0].LerpOffScreen();
                MonsterSwapButtons[1].LerpOffScreen();
            }
        }


        /// <summary>
        /// Same structure as the health setup, plus the appearance text and the fading of upgrade
        /// buttons. The monster path moves the monster with the same call the health screen uses
        /// and sends both swap buttons off screen.
        /// </summary>
        private void SetUpScreenForCustomizeAppearance(FramedButton[] PerksButtons, Game1 game1instance, UpgradeBtnResult UpgradeOverLayType, UpgradeButton[] upgradebuttons, SpriteFont GameFont, bool HeroSelectedForCustomizationRatherThanMonster, FramedButton[] MonsterSwapButtons, MonsterCustomizationController[] monstercustomizationControler)
        {
            // lerp perks buttons
            SetPerksButtonAlphas(PerksButtons);

            game1instance.LerpSubMenuOffScreen(false, false, false, true);
            game1instance.SetCustomizationHUD(false, false, false);

           

            this.UpgradeOverLayType = UpgradeOverLayType;

            SetUpParagraphTextForAppearance(GameFont);
            UpgradeString = Localization.GetText(1996);

            SetPerksButtonAlphas(PerksButtons);

            for (var i = 0; i < upgradebuttons.Length; i++)
            {
                upgradebuttons[i].FadeOutAllButThis(UpgradeOverLayType); // fades buttons on, makes upgrade button green etc
            }


            if (HeroSelectedForCustomizationRatherThanMonster)
            {
                game1instance.SetMenuHero_ScaleAndOffset(false, false, UpgradeOverLayType, false, SelectedPlayerID,false);
            }
            else
            {
               
                game1instance.SetMenuHero_ScaleAndOffset(false, false, UpgradeBtnResult.SwapExistingMonster, false, SelectedPlayerID,false);
                monstercustomizationControler[0].LerpMonsterToHealthUpgrade();
                    

                MonsterSwapButtons[0].LerpOffScreen();
                MonsterSwapButtons[1].LerpOffScreen();
            }

        }


        /// <summary>
        /// Sets the buttons, moves the submenu off screen, builds the text from the flagged die,
        /// fades the upgrade buttons and arranges the hero or monster. It then shows two text
        /// objects, and if a flagged active slot is Locked, it opens the slot purchase screen
        /// straight away.
        /// </summary>
        private void SetUpScreenForDice(FramedButton[] PerksButtons, Game1 game1instance, UpgradeBtnResult UpgradeOverLayType, Player localplayer, SpriteFont GameFont, UpgradeButton[] upgradebuttons, bool HeroSelectedForCustomizationRatherThanMonster, Dice[] dice, GameObject[] GameobjectsForTextAlpha, PurchaseScreen purchasescreen, MonsterCustomizationController[] monstercustomizationControler, ActiveTutorialMode tutorialmode)
        {
            // lerp perks buttons
            SetPerksButtonAlphas(PerksButtons);

            // everything else goes offscreen
            game1instance.LerpSubMenuOffScreen(false, false, false, true);
            

            this.UpgradeOverLayType = UpgradeOverLayType;

            // Runs after the type is stored and before the purchase check; it also fills
            // selecteddicetype for the description.
            SetUpParagraphText(dice, localplayer, GameFont);

            

            for (var i = 0; i < upgradebuttons.Length; i++)
            {
                upgradebuttons[i].FadeOutAllButThis(UpgradeOverLayType); // fades buttons on, makes upgrade button green etc
            }

           

            if (HeroSelectedForCustomizationRatherThanMonster)
            {
                    game1instance.SetMenuHero_ScaleAndOffset(false, false, UpgradeOverLayType, false, SelectedPlayerID,false);
            }
            else
            {
               
                game1instance.SetMenuHero_ScaleAndOffset(false, false, UpgradeBtnResult.SwapExistingMonster, false, SelectedPlayerID,false);
                monstercustomizationControler[0].LerpMonsterToDiceSelect();
            }


            GameobjectsForTextAlpha[1].SetAlpha(true, 0.2f, 0, 0); // make description for dice upgrade come on
            GameobjectsForTextAlpha[2].SetAlpha(true, 0.2f, 0, 0); // make description for dice upgrade come on



            if (HeroSelectedForCustomizationRatherThanMonster)
            {
                // this for loop checks if the local player has clicked on a locked dice on the active dice lisk
                // when he dies this, the game checks for the dice cost of the next unlokced dice slot
                // games then spawns a purchacse screen to buy the entity
                for (var i = 0; i < localplayer.heroes[SelectedPlayerID].battledata.ActiveDiceList.Length; i++)
                {
                    // The loop runs over the length of ActiveDiceList but reads dice[i], so dice
                    // must be at least that long.
                    if (dice[i].DiceSelectedForSwap && dice[i].dicetype == DiceType.Locked)
                    {
                        // Counts the non-Locked entries across the whole active list, not only
                        // flagged ones as the update's count does. Example: a list of four with
                        // two non-Locked entries offers DiceSlotsCost[2].
                        int LocksUsed = 0;
                        // letga cooutn and see  how many locks are being used, then we know the cuirrent loxk we want ot buy ie the current lock
                        for (var k = 0; k < localplayer.heroes[SelectedPlayerID].battledata.ActiveDiceList.Length; k++)
                        {
                            if (localplayer.heroes[SelectedPlayerID].battledata.ActiveDiceList[k] != DiceType.Locked)
                            {
                                LocksUsed++;
                            }
                        }

                        purchasescreen.SpawnPurchaseScreen(localplayer.heroes[SelectedPlayerID].DiceSlotsCost[LocksUsed], PurchaseUpgradeType.DiceSlot, localplayer);
                        // Checked after each spawn; only the Menu_SelectDice tutorial disables
                        // purchase button 0.
                        if (tutorialmode == ActiveTutorialMode.Menu_SelectDice)
                        {
                            purchasescreen.purchasbuttons[0].SetDisabled(); // this is to diable the altenrative optoiuons for the dice swap tutroial
                        }
                    }
                }
            }
            else
            {
             
                for (var i = 0; i < localplayer.heroes[SelectedPlayerID].PetMonsters[SelectedPetMonsterID].petmonster.battledata.ActiveDiceList.Length; i++)
                {
                    // Same trigger as the hero loop, run over the length of the pet monster's
                    // active list, with purchase type MonsterDiceSlot.
                    if (dice[i].DiceSelectedForSwap && dice[i].dicetype == DiceType.Locked)
                    {
                        int LocksUsed = 0;
                        // letga cooutn and see  how many locks are being used, then we know the cuirrent loxk we want ot buy ie the current lock
                        for (var k = 0; k < localplayer.heroes[SelectedPlayerID].battledata.ActiveDiceList.Length; k++)
                        {
                            if (localplayer.heroes[SelectedPlayerID].battledata.ActiveDiceList[k] != DiceType.Locked)
                            {
                                LocksUsed++;
                            }
                        }

                        purchasescreen.SpawnPurchaseScreen(localplayer.heroes[SelectedPlayerID].DiceCosts[LocksUsed], PurchaseUpgradeType.MonsterDiceSlot, localplayer);
                    }
                }
              
            }
        }

        
    }
}
