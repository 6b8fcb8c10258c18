/*
 * Drives the item parts of the character customization menu: a slot strip for the selected hero or
 * pet monster, a floating item name box, and a paged grid of item ids with the player's per-item
 * counts. HUDItems_DisplayAndTaps slides its strip with a float lerp and rebuilds it from the
 * queued items once a slide ends. It turns a tapped slot into the shared selection fields on
 * CharacterSelect. ItemsScreen_ItemGrid fills one page from ItemArray according to
 * ItemsScreenController.GridViewMode. Its static SelectedItemID and ItemFrame are shared with the
 * cycle helpers and DrawItemFrame, so SetItemGrid has to run before those are used.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework.Graphics;
using Color = Microsoft.Xna.Framework.Color;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Rectangle = Microsoft.Xna.Framework.Rectangle;
using Android.Runtime;

namespace PixelDice
{
    /// <summary>
    /// Holds one character's item slots on screen. A new set is queued with SwapItemsOutForNewItems
    /// and only becomes displayeditems when SetUpItems runs, either at once when the lerp is
    /// disabled or from UpdateItems after a slide ends.
    /// </summary>
    class HUDItems_DisplayAndTaps
    {

        /// <summary>
        /// Its Value is added to the strip's Y when drawing, so lerping it moves the whole strip
        /// vertically. Its update result tells UpdateItems when a slide has ended.
        /// </summary>
        LerpHandler_Float ItemOffset;
        /// <summary>
        /// While true, the end of the current lerp triggers a rebuild in UpdateItems. The
        /// constructor and LerpOffScreen set it, and LerpOnScreen_ForceFromZero clears it.
        /// </summary>
        bool LerpingOffScreenForSwap;
        /// <summary>
        /// When true the strip stays hidden: UpdateItems skips the rebuild and SetUpItems skips the
        /// slide back in.
        /// </summary>
        bool LerpOffScreenForEver = false;

        ItemsHeldByCharacter ItemsCurrentlyDisplayed;
        /// <summary>
        /// Queued set that the next SetUpItems builds from. It has to be set before that runs,
        /// since the constructor already leaves a swap pending.
        /// </summary>
        ItemsHeldByCharacter ItemsToBeDisplayedNext;

        /// <summary>
        /// Built by SetUpItems and null until the first rebuild; DrawItems checks for that.
        /// </summary>
        public DisplayedItemList displayeditems;

        /// <summary>
        /// Set by DisableLerp so that SwapItemsOutForNewItems rebuilds at once instead of waiting
        /// for a slide.
        /// </summary>
        bool LerpDiabled_SwapInstant = false;

        /// <summary>
        /// Static so other code can request a deselect. The next tap check clears the list's
        /// selection and resets the flag, so one request acts once.
        /// </summary>
        internal static bool DeselectAll = false;


        /// <summary>
        /// Starts in the swap state, so the first UpdateItems call whose lerp reports finished
        /// builds the strip from whatever has been queued by then.
        /// </summary>
        public HUDItems_DisplayAndTaps()
        {
            LerpingOffScreenForSwap = true; //So there is a swap at the start....
            ItemOffset = new LerpHandler_Float();
        }

        public void DisableLerp()
        {
            LerpDiabled_SwapInstant = true;
        }

        public void SetUpItems()
        {

            // The new list replaces the old one outright.
            displayeditems = new DisplayedItemList(ItemsToBeDisplayedNext);

            // The list is rebuilt while hidden, and slides in from zero unless it is hidden for
            // ever.
            if (LerpOffScreenForEver == false) LerpOnScreen_ForceFromZero();
        }

        /// <summary>
        /// Starts the slide off and marks a pending swap in both branches; the argument only
        /// decides whether the strip comes back after the swap. The parameter shadows the field,
        /// hence the this. prefix.
        /// </summary>
        public void LerpOffScreen(bool LerpOffScreenForEver)
        {
            // Same 200 and 2 arguments as LerpOnScreen_ForceFromZero; the two calls differ only in
            // the first argument.
            ItemOffset.SetLerp(false, 200f, 0, 2f);
            if (!LerpOffScreenForEver) { LerpingOffScreenForSwap = true; this.LerpOffScreenForEver = false; }
            else
            {
                LerpingOffScreenForSwap = true;
                this.LerpOffScreenForEver = true;
            }
        }

        /// <summary>
        /// Restarts the slide in and ends any pending swap or permanent hide, so UpdateItems does
        /// not rebuild again when this lerp finishes.
        /// </summary>
        public void LerpOnScreen_ForceFromZero()
        {
           
            ItemOffset.SetLerp(true, 200f, 0, 2f);
            LerpingOffScreenForSwap = false;
            LerpOffScreenForEver = false;
        }

        /// <summary>
        /// Queues the next set of items. With the lerp disabled it rebuilds at once. Otherwise it
        /// only lifts a permanent hide, and the rebuild waits until LerpingOffScreenForSwap is set
        /// (by the constructor or LerpOffScreen) and the offset lerp reports finished.
        /// </summary>
        public void SwapItemsOutForNewItems(ItemsHeldByCharacter nextItemsToDisplay)
        {
            ItemsToBeDisplayedNext = nextItemsToDisplay;
            
          

            if (LerpDiabled_SwapInstant) { SetUpItems(); return; }
        

            LerpOffScreenForEver = false;
           


            

        }

        /// <summary>
        /// Advances the offset lerp every frame. The rebuild runs only when a swap is pending, the
        /// lerp reports finished and the strip is not hidden for ever. A permanent hide leaves the
        /// swap flag set, so the condition keeps passing each frame but does nothing until
        /// SwapItemsOutForNewItems lifts the hide.
        /// </summary>
        public void UpdateItems(float DeltaTime)
        {
            bool HasLerpFinishedGoingOffScreen = ItemOffset.UpdateLerpHandler(DeltaTime);

            if(LerpingOffScreenForSwap & HasLerpFinishedGoingOffScreen)
            {
                //Then swap the values..
                if (!LerpOffScreenForEver) SetUpItems();
            }
        }


        /// <summary>
        /// Looks for a tap on the slot strip. On a hit it writes the chosen slot, its item id and
        /// whether the character's slot is empty into CharacterSelect's static fields. Returns true
        /// only if a slot was picked, and the out flag ends up true only in that case too. Taps
        /// count only when Offset.Y is below 40, the tutorial is off or in one of the four
        /// item-menu steps, and CustomizationItems_Controller.SlotsAreActive is set.
        /// </summary>
        public bool UpdateItems_CheckForTaps(float DeltaTime, Vector2[] MultiTouchTapArray, Vector2 Offset, Player localplayer,int SelectedLocalPlayerID, out bool AnItemWasTappedRegardlessOfWhetherItWasSelectedOrNot )
        {

            bool IHasTappedAnItem = false;
            AnItemWasTappedRegardlessOfWhetherItWasSelectedOrNot = false;

            if(Offset.Y < 40)
            {
               
                // Far off screen; it is only read after a tap has replaced it.
                Vector2 TappedMultitouchItemPoint = new Vector2(-1000, -10000);

                if (DeselectAll) { displayeditems.Deselect(); DeselectAll = false; }


                if (Game1.tutorialmode == ActiveTutorialMode.None || Game1.tutorialmode == ActiveTutorialMode.Menu_Items02_TapItems || Game1.tutorialmode == ActiveTutorialMode.Menu_Items01_TapANyCharacter || Game1.tutorialmode == ActiveTutorialMode.Menu_Items03_TapItemToViewDetails || Game1.tutorialmode == ActiveTutorialMode.Menu_Items04_TapEmptyItemSlot)
                {
                    if (CustomizationItems_Controller.SlotsAreActive)
                    {
                        for (int i = 0; i < MultiTouchTapArray.Length; i++) //0 is the most recently tapped, l-1 is the furthest away....
                        {

                            // A negative X marks an empty or already used entry. Only the first
                            // tap inside the strip's zone is taken, and later entries are left
                            // untouched.
                            if (MultiTouchTapArray[i].X >= 0 && IHasTappedAnItem == false)
                            {
                                IHasTappedAnItem = MathStuff.CheckPointCollision(true, DisplayedItemList.ItemZoneCenter, 1, DisplayedItemList.ItemZoneWidth_Height.X, DisplayedItemList.ItemZoneWidth_Height.Y,
                                    MultiTouchTapArray[i]); //the Offset is accouanted for before entering this function

                                if (IHasTappedAnItem == true)
                                {
                                    // The used tap is moved far off screen so any later handler
                                    // reading the same array skips it.
                                    TappedMultitouchItemPoint = MultiTouchTapArray[i];
                                    MultiTouchTapArray[i] = new Vector2(-10000, -10000); //Clear the point...
                                }
                            }


                        }

                        if (IHasTappedAnItem)
                        {
                            //Which Item Slot Did he Tap? if any...
                            int SelectedLocalSpell = -1;
                            // Nearest-slot search: each slot centre in
                            // DisplayedItemList.ItemLocations is measured against the tap and the
                            // closest wins. For example, a tap at (100, 50) with slots at (90, 50)
                            // and (150, 50) gives distances 10 and 50, so slot 0 is chosen.
                            float ShortestDistance = 1000000;
                            for (int i = 0; i < DisplayedItemList.ItemLocations.Length; i++)
                            {
                                if ((DisplayedItemList.ItemLocations[i] - TappedMultitouchItemPoint).Length() < ShortestDistance)
                                {
                                    ShortestDistance = (DisplayedItemList.ItemLocations[i] - TappedMultitouchItemPoint).Length();
                                    SelectedLocalSpell = i;
                                }
                            }

                            // Stays -1 only if no slot is nearer than the starting distance, for
                            // instance when ItemLocations is empty; the tap then does not count.
                            if (SelectedLocalSpell != -1)
                            {
                                //we Did select a slot
                                AnItemWasTappedRegardlessOfWhetherItWasSelectedOrNot = true;
                                CharacterSelect.SelectedItemForCustomization_PLAYERSLOT = SelectedLocalSpell;
                                // The item id is read from the displayed list at the same index as
                                // the slot location, so the two arrays must share their order.
                                CharacterSelect.SelectedItemForCustomizationID = displayeditems.itemsToDraw[SelectedLocalSpell].ItemID;


                                //CHeck If the Slot is occupired..
                                if (Game1.HeroSelectedForCustomizationRatherThanMonster)
                                {
                                    // An ItemID above zero means the slot holds an item; zero or
                                    // below counts as empty or locked. The hero's own items are
                                    // checked, or, with a monster selected, those of the pet
                                    // monster at CharacterSelect.SelectedPetMonsterControllerID.
                                    if (localplayer.heroes[SelectedLocalPlayerID].battledata.itemsheld.items[CharacterSelect.SelectedItemForCustomization_PLAYERSLOT].ItemID > 0)
                                        CharacterSelect.SelectedItemInPlayerSlotIsEmptyOrLocked = false;
                                    else CharacterSelect.SelectedItemInPlayerSlotIsEmptyOrLocked = true;
                                }
                                else
                                {
                                    if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.itemsheld.items[CharacterSelect.SelectedItemForCustomization_PLAYERSLOT].ItemID > 0)
                                        CharacterSelect.SelectedItemInPlayerSlotIsEmptyOrLocked = false;
                                    else CharacterSelect.SelectedItemInPlayerSlotIsEmptyOrLocked = true;
                                }
                            }
                            else IHasTappedAnItem = false;
                        }



                    }
                }
            }
            

            return IHasTappedAnItem;
            
        }

        /// <summary>
        /// Draws nothing before the first rebuild or while slots are inactive. The lerp value is
        /// added to the Y offset, so the strip slides vertically.
        /// </summary>
        public void DrawItems(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, Vector2 _Offset)
        {

            if (displayeditems != null && CustomizationItems_Controller.SlotsAreActive)
            {
                displayeditems.DrawItems(pointspritebatchtoplayer, SpriteSheet, _Offset + new Vector2(0, ItemOffset.Value));
            }
        }
    }
    /// <summary>
    /// Shows one item's name from ItemArray in a TutorialBox. It stays inert until
    /// SetUpNewItemDescription runs, and each call replaces the box with a fresh one.
    /// </summary>
    class ItemDescription
    {
        TutorialBox tutorialbox = new TutorialBox();
        bool Active = false;
     
        public void SetUpNewItemDescription(int ITEMID, SpriteFont GameFont, bool PlayerInventoryItem)
        {

            Active = true;
            tutorialbox = new TutorialBox();
            Vector2 tPosition = new Vector2(50, 200);
            // Inventory items are shown at x 800, others at x 50, both at y 200.
            if (PlayerInventoryItem) { tPosition = new Vector2(800, 200); }
            tutorialbox.SetUpTutorial(ItemArray.itemsArray[ITEMID].Name, GameFont, ActiveTutorialMode.None, true, tPosition, "HHHHHHHHHHHHHHH",3f,false);
        }

        public void UpdateItemDesciption(float DeltaTime)
        {
            if(Active)tutorialbox.UpdateTutorialBox(DeltaTime);
           
        }

        public void DrawItemDescription(SpriteBatch pointspritebatch,Texture2D HUDSheet, SpriteFont GameFont, Vector2 Offset)
        {
            if(Active)tutorialbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, Offset);
        }
    }

    /// <summary>
    /// Builds and draws one page of the item grid. The selected item is tracked by item id in a
    /// static field, so the static cycle helpers and other screens read the same selection.
    /// </summary>
    class ItemsScreen_ItemGrid
    {
        /// <summary>
        /// Maps a view mode to its localized label; a mode with no case returns the empty string.
        /// </summary>
        internal static string GetItemsViewerViewTypeToString(ItemsViewerViewType type)
        {
            string sO = "";
            switch (type)
            {
                case ItemsViewerViewType.All:
                    sO = SEngine.Localization.Localization.GetText(934);
                    break;
                case ItemsViewerViewType.CurrentlyHeldInINventoryView:
                    sO = SEngine.Localization.Localization.GetText(936);
                    break;
                case ItemsViewerViewType.Collected:
                    sO = SEngine.Localization.Localization.GetText(935);
                    break;
                case ItemsViewerViewType.Neutral:
                    sO = SEngine.Localization.Localization.GetText(937);
                    break;
                case ItemsViewerViewType.Fire:
                    sO = SEngine.Localization.Localization.GetText(938);
                    break;
                case ItemsViewerViewType.Forest:
                    sO = SEngine.Localization.Localization.GetText(939);
                    break;
                case ItemsViewerViewType.Health:
                    sO = SEngine.Localization.Localization.GetText(942);
                    break;
                case ItemsViewerViewType.Water:
                    sO = SEngine.Localization.Localization.GetText(940);
                    break;
                case ItemsViewerViewType.Poison:
                    sO = SEngine.Localization.Localization.GetText(941);
                    break;/////Defence Item Types......
                case ItemsViewerViewType.Dfence_Neutral:
                    sO = SEngine.Localization.Localization.GetText(943);
                    break;
                case ItemsViewerViewType.Dfence_Fire:
                    sO = SEngine.Localization.Localization.GetText(947);
                    break;
                case ItemsViewerViewType.Dfence_Forest:
                    sO = SEngine.Localization.Localization.GetText(945);
                    break;
                case ItemsViewerViewType.Dfence_Water:
                    sO = SEngine.Localization.Localization.GetText(946);
                    break;
                case ItemsViewerViewType.Dfence_Poison:
                    sO = SEngine.Localization.Localization.GetText(944);
                    break;
                case ItemsViewerViewType.Dfence_Health:
                    sO = SEngine.Localization.Localization.GetText(949);
                    break;
                case ItemsViewerViewType.Special:
                    sO = SEngine.Localization.Localization.GetText(948);
                    break;

            }
            return sO;
        }
        

        /// <summary>
        /// Checks, without changing the selection, whether any item after SelectedItemID (or before
        /// it, with IsPrevios) has a positive count in ItemsCollected_Unassigned. Next scans from
        /// SelectedItemID + 1 to the end, and previous scans from index 0 up to SelectedItemID - 1.
        /// With SelectedItemID at -1, as SetItemGrid leaves it, next scans the whole array and
        /// previous finds nothing.
        /// </summary>
        static internal bool IsNextItemAvailable(Player localplayer, bool IsPrevios = false)
        {
            bool AvailableItemFound = false;
            if (IsPrevios == false) //is Next....
            {
                if (SelectedItemID < localplayer.ItemsCollected_Unassigned.Length-1)
                {
                    //We Already have an item selected...
                    for (int i = SelectedItemID + 1; i < localplayer.ItemsCollected_Unassigned.Length; i++)
                    {
                        if (localplayer.ItemsCollected_Unassigned[i] > 0) { return true; }
                    }
                }
            }
            else
            {
                //do Previous...
                if(SelectedItemID > 0)
                {
                    for(int i = 0; i < SelectedItemID; i++)
                    {
                        if (localplayer.ItemsCollected_Unassigned[i] > 0) { return true; }
                    }
                }
            }

            return AvailableItemFound;
        }

        /// <summary>
        /// Moves SelectedItemID to the nearest owned item in the direction given by the sign of
        /// NumberToCycleBy; its size is ignored and zero changes nothing. Returns whether the
        /// selection moved, and NextAvailable says whether another owned item lies beyond the new
        /// one. Example: counts [0, 2, 0, 1, 3], SelectedItemID 1 and a positive step select index
        /// 3; index 4 is then seen, so NextAvailable is true.
        /// </summary>
        static internal bool CycleToNextAvailableItem(int NumberToCycleBy,Player localplayer,out bool NextAvailable)
        {
            NextAvailable = false;

            int CurrentlySelected = SelectedItemID; //Will be changed... Keep track of this to make sure we are switching..
            bool ItemFoundAndSelected = false;
            // Inverted sense: it turns false once a second owned item is seen, and that false
            // becomes NextAvailable = true below.
            bool MoreAvailableInCycle = true;

            if(NumberToCycleBy > 0)
            {
                if (CurrentlySelected < localplayer.ItemsCollected_Unassigned.Length-1)
                {
                    //We Already have an item selected...
                    for (int i = CurrentlySelected + 1; i < localplayer.ItemsCollected_Unassigned.Length; i++)
                    {
                        if (ItemFoundAndSelected == false) { ///We should look for the first new item to found and cycle to it...
                            if (localplayer.ItemsCollected_Unassigned[i] > 0) {
                                SelectedItemID = i;
                                ItemFoundAndSelected = true;
                            }
                        }
                        else //If We already hace selected an item, then Look to see if there is another to cycle too..
                        {
                            if (localplayer.ItemsCollected_Unassigned[i] > 0) {  MoreAvailableInCycle = false;  }
                        }
                    }
                }
            }
            else
            {
                //do Previous...
                if (NumberToCycleBy < 0)
                {
                    // The backward scan stops above index 0, so index 0 is never selected here and
                    // a selection of 1 or less cannot move back.
                    if (CurrentlySelected > 1) //1 v imp
                    {
                        for (int i = CurrentlySelected-1; i > 0; i--) //DO NOT DO CURRENTLY SELECTED....
                        {
                            if (ItemFoundAndSelected == false)
                            {
                                if (localplayer.ItemsCollected_Unassigned[i] > 0)
                                {
                                    SelectedItemID = i;
                                    ItemFoundAndSelected = true;
                                }
                            }
                            else
                            {
                                if (localplayer.ItemsCollected_Unassigned[i] > 0) { MoreAvailableInCycle = false; }
                            }
                        }
                    }
                }
            }

            if(MoreAvailableInCycle) { NextAvailable = false; }
            else
            {
                NextAvailable = true;
            }



            return ItemFoundAndSelected;
        }


        /// <summary>
        /// Zero-based page shown by SetItemGrid. Page n starts at the qualifying item with index n
        /// * XCount * YCount.
        /// </summary>
        internal static int ItemGridPageNumber = 0;
        /// <summary>
        /// Set by SetItemGrid when item ids remained after the page filled.
        /// </summary>
        internal static bool ThereIsAnotherPageAfterThisOne = false;

        /// <summary>
        /// 12 x 5 = 60 items per page, or 12 x 4 = 48 once SetItemGrid lowers YCount.
        /// </summary>
        int XCount = 12, YCount = 5;
        /// <summary>
        /// Shared frame sprite created by SetItemGrid. DrawItemGrid and DrawItemFrame use it, so
        /// SetItemGrid has to run first.
        /// </summary>
        static internal GameObject ItemFrame;

        float YGap, XGap;
        /// <summary>
        /// Holds an item id, not a grid index. SetItemGrid sets it to -1, which matches no item
        /// because grid ids start at 1.
        /// </summary>
        internal static int SelectedItemID;

        static int SelectedItem;
        /// <summary>
        /// Rebuilds the page: it recreates the frame, clears the selection, collects this page's
        /// items for the current view mode, then lays them out. Ids start at 1, so entry 0 of
        /// ItemArray is never shown.
        /// </summary>
        public void SetItemGrid(Player localplayer)
        {
            // During the two item-tapping tutorial steps the grid is forced to show only held
            // items.
            if(Game1.tutorialmode == ActiveTutorialMode.Menu_Items02_TapItems || Game1.tutorialmode == ActiveTutorialMode.Menu_Items03_TapItemToViewDetails)
            {
               ItemsScreenController.GridViewMode = ItemsViewerViewType.CurrentlyHeldInINventoryView;
            }

            if (Game1.ScreenRatioUpwardsMultiplier.Y != 1) { YCount = 4; } //Thsi was changed to reflect the tinier screen sizes.. 

            ItemFrame = new GameObject();
            ItemFrame.DrawRect = new Rectangle(816, 367, 16, 16);
            ItemFrame.SetDrawOriginToCentre();
            ItemFrame.SetAlpha(false, 0, 0.3f, 0.3f);

            SelectedItemID = -1;
            itemsToDraw = new List<Item>();

            ThereIsAnotherPageAfterThisOne = false;
            int FirstItemIndexToAdd = 0; 
            // Example: page 2 with 60 items per page skips the first 120 qualifying items.
            if(ItemGridPageNumber > 0){ FirstItemIndexToAdd = XCount * YCount * ItemGridPageNumber; }
            int Debugin = 0;
            // Counts items that pass the view filter, including those before the page start. The
            // page is full once the count is XCount * YCount past FirstItemIndexToAdd. After that,
            // every remaining id sets ThereIsAnotherPageAfterThisOne, whatever the view mode.
            int AutomaticItemsAdded = 0;
            for (int i = 1; i < ItemArray.itemsArray.Length; i++)
            {
                if (AutomaticItemsAdded - FirstItemIndexToAdd < XCount * YCount)
                {

                    // All view: every id qualifies. A count of 0 is drawn grey and -1 black, both
                    // locked; any other count is unlocked.
                    if (ItemsScreenController.GridViewMode == ItemsViewerViewType.All)
                    {
                        //Add ALL items...
                        if (AutomaticItemsAdded >= FirstItemIndexToAdd)
                        {
                            Item item01 = new Item(i, true);
                            item01.SetUpItem();
                            if (localplayer.ItemsCollected_Unassigned[i] == 0)
                            {
                                item01.SetAllColours(0.5f, 0.5f, 0.5f);
                                item01.Locked = true;
                            }
                            else if (localplayer.ItemsCollected_Unassigned[i] == -1)
                            {
                                item01.SetAllColours(0.0f, 0.0f, 0.0f);
                                item01.Locked = true;
                            }
                            else
                            { item01.Locked = false; }
                            itemsToDraw.Add(item01);

                        }
                        AutomaticItemsAdded++; // acces item grid XCount*YCount
                        Debugin++;

                    }
                    else
                    {
                        // Held view: only ids with a positive count qualify, drawn at full colour.
                        if (ItemsScreenController.GridViewMode == ItemsViewerViewType.CurrentlyHeldInINventoryView)
                        {
                            //Sort Item Grid to ONLY Show Current Equipped Items...
                            if (localplayer.ItemsCollected_Unassigned[i] > 0)
                            {
                                if (AutomaticItemsAdded >= FirstItemIndexToAdd)
                                {
                                    Item item02 = new Item(i,true);
                                    item02.SetUpItem();
                                    item02.SetAllColours(1f, 1f, 1f);

                                    itemsToDraw.Add(item02);
                                }
                                AutomaticItemsAdded++;
                            }
                            Debugin++;
                        }
                        else
                        {
                            // Collected view: counts of 0 or more qualify; 0 is grey and locked,
                            // and positive is full colour and unlocked. Any other view mode adds
                            // no items in this method.
                            if (ItemsScreenController.GridViewMode == ItemsViewerViewType.Collected)
                            {

                                if (localplayer.ItemsCollected_Unassigned[i] > -1)
                                {
                                    if (AutomaticItemsAdded >= FirstItemIndexToAdd)
                                    {
                                        Item item03 = new Item(i, true);
                                        item03.SetUpItem();
                                        if (localplayer.ItemsCollected_Unassigned[i] == 0)
                                        {
                                            item03.SetAllColours(0.5f, 0.5f, 0.5f);
                                            item03.Locked = true;
                                        }
                                        else
                                        {
                                            item03.SetAllColours(1f, 1f, 1f);
                                            item03.Locked = false;
                                        }
                                        itemsToDraw.Add(item03);
                                    }
                                    AutomaticItemsAdded++;
                                }
                                Debugin++;
                            }
                        }
                    }
                }
                else { ThereIsAnotherPageAfterThisOne = true; }
                
            }
         

            // Row-major layout: each item steps XGap to the right and wraps after XCount columns,
            // so the 13th item lands at column 0, row 1. Row spacing is also scaled by
            // ScreenRatioUpwardsMultiplier.Y.
            int XIndex = 0, YIndex = 0;
            XGap = 80 * SEngine.Sengine.UltraWideSreenDownardsMultiplier;
            YGap = 80 * SEngine.Sengine.UltraWideSreenDownardsMultiplier;
            foreach(Item item in itemsToDraw)
            {

                item.vLocation = new Vector2(XGap * XIndex, (YGap) * Game1.ScreenRatioUpwardsMultiplier.Y * YIndex);
                item.scale = 4.5f * SEngine.Sengine.UltraWideSreenDownardsMultiplier;
                XIndex++;
                if (XIndex >= XCount)
                {
                    YIndex++;
                    XIndex = 0;
                }
            }
        }
        List<Item> itemsToDraw;

        /// <summary>
        /// Hit-tests taps with X above zero against each item's cell, a box XGap wide and the
        /// scaled YGap high at the item's location plus Offset. A hit on an item other than the
        /// selected one stores its id and plays a sound. The result is true only when the selection
        /// changed, so tapping the selected item again returns false.
        /// </summary>
        public bool updateItemgrid(Vector2[] MultiTouchTapArray, Vector2 Offset)
        {
            bool ITemSelected = false;
            bool ITemThatIWasTouchingACtuallyChanged = false;

            for (int i = 0; i < MultiTouchTapArray.Length; i++) //0 is the most recently tapped, l-1 is the furthest away....
            {
                

                if (MultiTouchTapArray[i].X > 0 && ITemSelected == false)
                {
                    foreach(Item item in itemsToDraw)
                    {
                        ITemSelected = MathStuff.CheckPointCollision(true, item.vLocation + Offset, 1, XGap, YGap * Game1.ScreenRatioUpwardsMultiplier.Y, MultiTouchTapArray[i]);
                        if(ITemSelected == true && SelectedItemID != item.ItemID) 
                        {
                            //Play Sound
                            SelectedItemID = item.ItemID;
                            ITemThatIWasTouchingACtuallyChanged = true;
                            Game1.PlaySpecificSoundEffect(SoundEffectType.StopDice);
                        }
                    }
                }
            }
            return ITemThatIWasTouchingACtuallyChanged;
        }
        /// <summary>
        /// Draws each item's frame first and the item on top of it. The selected id gets a flashing
        /// frame, locked items a grey frame at alpha 0.5, and the rest light blue at 0.8.
        /// </summary>
        public void DrawItemGrid(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset)
        {
            for (int i = 0; i < itemsToDraw.Count; i++)
            {
                if (itemsToDraw[i].ItemID == SelectedItemID){
                    DrawItemFrame(pointspritebatch, SpriteSheet, Offset, itemsToDraw[i], true, 1);
                    }
                else
                {
                    if (itemsToDraw[i].Locked) { ItemFrame.Draw(pointspritebatch, SpriteSheet, itemsToDraw[i].vLocation + Offset, itemsToDraw[i].scale, 0, true, ItemFrame.DrawRect, 0.5f, Color.Gray, ItemFrame.DrawOrigin); }
                    else {
                        ItemFrame.Draw(pointspritebatch, SpriteSheet, itemsToDraw[i].vLocation + Offset, itemsToDraw[i].scale, 0, true, ItemFrame.DrawRect, 0.8f, //0f is insivible...
                    Color.LightBlue, ItemFrame.DrawOrigin);
                    }}

                itemsToDraw[i].DrawSimpleItem(pointspritebatch, SpriteSheet, Offset);
            }
        }

        //Drawn By Item Atlas Too... (for the Attack/Item Select)
        static internal void DrawItemFrame(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset, Item item, bool Flashing, float AlphaMult, float SacaleMult = 1)
        {
            // Draws ItemFrame at the item's location plus Offset, with the item's scale times
            // SacaleMult. A flashing frame takes its alpha and colour from
            // CharacterSelect.MidFlashingForSelect; otherwise it is white. Either alpha is
            // multiplied by AlphaMult.
            if (Flashing) 
            ItemFrame.Draw(pointspritebatch, SpriteSheet, item.vLocation + Offset, item.scale * SacaleMult, 0, true, ItemFrame.DrawRect, CharacterSelect.MidFlashingForSelect.fAlpha * AlphaMult, //0f is insivible...
                  CharacterSelect.MidFlashingForSelect.GetColour());
            else
                ItemFrame.Draw(pointspritebatch, SpriteSheet, item.vLocation + Offset, item.scale * SacaleMult, 0, true, ItemFrame.DrawRect, 1f * AlphaMult, //0f is insivible...
                Color.White);

        }
    }

    
}
