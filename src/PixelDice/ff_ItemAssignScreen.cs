/*
 * Runs the equip screen for an item chosen on the grid: a header, a panel for the grid item and a
 * panel for the item in the character's selected slot, each drawn at its own Lerp_OffsetManager
 * offset. Replacing a panel takes two steps. SwapActiveItem or SwapNewItem slides the panel off
 * and raises a coming-on flag, and the first update after that lerp completes rebuilds the panel
 * with a fresh lerp from off screen to zero. Discard and assign go through the inventory panel and
 * save the player. ExitFFScreen slides everything off, and UpdateFFAssignScreen returns true once
 * the header has left.
 */
using System.Xml.Schema;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Color = Microsoft.Xna.Framework.Color;
using Microsoft.Xna.Framework;
using Rectangle = Microsoft.Xna.Framework.Rectangle;

namespace PixelDice
{
    class ff_ItemAssignScreen
    {
        internal static float FFFrameWidth = 30f;
        internal static float FFFrameVertical = 40f;
        Lerp_OffsetManager EquipHeaderLerp;
        Lerp_OffsetManager EquipNewItemLerp;
        Lerp_OffsetManager EquipExistingIetmLerp;

        ItemsScreen_ff_EquipHeader ffEquip;
        ItemSelect_ffNewItem ff_newitem;
        ItemSelect_FFInventoryItem FFInvView;

        /// <summary>
        /// The slot seen on the last update; a change in
        /// CharacterSelect.SelectedItemForCustomization_PLAYERSLOT swaps the inventory panel.
        /// </summary>
        int PreviouslySelectedItem;

        /// <summary>
        /// Set by SwapActiveItem(true): rebuild the inventory panel once its slide-off completes.
        /// </summary>
        bool NewInvItemComingOn;
        /// <summary>
        /// Set by SwapNewItem(true): rebuild the grid-item panel once its slide-off completes.
        /// </summary>
        bool NewExistingGridItemComingOn;
        /// <summary>
        /// Grid selection captured when the screen opens and passed to the inventory panel when it
        /// is built and updated.
        /// </summary>
        int ItemSelectedOnGrid;

        /// <summary>
        /// Once true, input is ignored and the update only runs the lerps until the header has
        /// left.
        /// </summary>
        bool ExitingScreen = false;

        public static bool isViewingEquipmentPage = false;
        /// <summary>
        /// Reads the grid selection before SetUpActiveItem, which passes it to the inventory panel.
        /// The header lerp starts one reference screen width to the right and moves to zero.
        /// </summary>
        public void SetUpffAssign(int AssignedItemID, Player localplayer, int SelectedPlayerID, ItemsScreen_ItemGrid itemgrid, SpriteFont GameFont)
        {
            isViewingEquipmentPage = true;
            CharacterSelect_Customization_OKButton.OKButton.LerpOffScreen();
            ExitingScreen = false;
            ItemSelectedOnGrid = ItemsScreen_ItemGrid.SelectedItemID;
            PreviouslySelectedItem = CharacterSelect.SelectedItemForCustomization_PLAYERSLOT;

            SetUpActiveItem(localplayer, SelectedPlayerID, GameFont);
            SetUpNewItem(GameFont, localplayer);

            ffEquip = new ItemsScreen_ff_EquipHeader();
            ffEquip.SetUpff_EquipHeader(localplayer, SelectedPlayerID);
            EquipHeaderLerp = new Lerp_OffsetManager();
            EquipHeaderLerp.SetUpCustomLerp(new Vector2(Game1.ReferenceScreenRes.X,0),Vector2.Zero);
            EquipHeaderLerp.SetLerpSpeed(2f);
        }

        /// <summary>
        /// Returns true after an exit has started and the header's lerp has completed. While not
        /// exiting, it handles slot changes, pending panel rebuilds, the discard button, both
        /// panels' own input and the new-item button, in that order. The lerps update every frame
        /// either way.
        /// </summary>
        public bool UpdateFFAssignScreen(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, int SelectedPlayerID, SpriteFont GameFont, Game1 Game1Instance)
        {
            bool ExitScreen = false;

            if (ExitingScreen == false)
            {
                if (PreviouslySelectedItem != CharacterSelect.SelectedItemForCustomization_PLAYERSLOT)
                {
                    SwapActiveItem(true);
                    PreviouslySelectedItem = CharacterSelect.SelectedItemForCustomization_PLAYERSLOT;
                }

                if (NewExistingGridItemComingOn && EquipNewItemLerp.IsLerpComplete())
                {
                    SetUpNewItem(GameFont, localplayer);
                    ItemsSCreen_StaticNewItemButton.SkipButton = false;
                }

                if (NewInvItemComingOn && EquipExistingIetmLerp.IsLerpComplete())
                {
                    SetUpActiveItem(localplayer, SelectedPlayerID, GameFont);
                }

                bool IsClearButtonPressed =  ItemSelectStaticButton_Discard.UpdateDiscardButton(DeltaTime, MultiTouchTapArray, new Vector2(EquipHeaderLerp.Offset.X,EquipHeaderLerp.Offset.Y));
                if (IsClearButtonPressed)
                {
                    // The panel decides whether the press discards. Only then does the code play
                    // the sound, swap the panel, shrink the button to scale 0 and save.
                    bool DiscardItemAsItWasDeliberate = FFInvView.CheckDiscardPressed(localplayer, SelectedPlayerID, Game1Instance);
                    if (DiscardItemAsItWasDeliberate)
                    {
                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                        SwapActiveItem(true);
                        ItemSelectStaticButton_Discard.TargetScale = 0;
                        SaveLoad.SaveThisPlayer(localplayer, 0);
                    }
                }

                bool StopFF = false;
                bool StopSelectingNewItems = false;
                bool Exit = FFInvView.UpdateInvItem(DeltaTime, MultiTouchTapArray, new Vector2(EquipHeaderLerp.Offset.X, EquipHeaderLerp.Offset.Y), localplayer, Game1Instance, SelectedPlayerID, ItemSelectedOnGrid, EquipExistingIetmLerp.IsLerpAlmostComplete());
                // StopFF from the grid-item panel starts the exit; otherwise a selection there
                // swaps that panel out. The exit wins if both happen in the same frame.
                bool SelectNewItem = ff_newitem.UpdateNewItem(DeltaTime, MultiTouchTapArray, localplayer, out StopFF, EquipNewItemLerp.IsLerpAlmostComplete());

                if (StopFF)
                {
                    isViewingEquipmentPage = false;
                    ExitFFScreen(this);
                }
                else if (SelectNewItem)
                {
                    SwapNewItem(true);
                }
              

                bool AssignNewItemButton = ItemsSCreen_StaticNewItemButton.UpdateNewItemButton(DeltaTime, MultiTouchTapArray,new Vector2(EquipNewItemLerp.Offset.X,EquipNewItemLerp.Offset.Y), out StopSelectingNewItems);
              

                if (AssignNewItemButton)
                {
                   // As with discard, the inventory panel decides whether the assignment happens.
                   // On success that panel is swapped so it is rebuilt from the player, the button
                   // shrinks and the player is saved.
                   bool AssignItServerved= FFInvView.CheckAssignNewItemPressed(localplayer, SelectedPlayerID, Game1Instance);
                    if (AssignItServerved)
                    {
                        Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);

                        ExitScreen = false; //We are going to return to characterCust_Items
                        SwapActiveItem(true);
                        ItemsSCreen_StaticNewItemButton.TargetScale = 0;
                        SaveLoad.SaveThisPlayer(localplayer, 0);
                    }
                }
                else if (StopSelectingNewItems)
                {
                    Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
                    ExitScreen = false; //We are going to return to characterCust_Items
                    // The new-item button's other outcome sells the item selected on the grid.
                    localplayer.SellItem(ItemsScreen_ItemGrid.SelectedItemID);
                }
            }

            ////Update Lerps
            EquipHeaderLerp.UpdateLerp(DeltaTime);
            EquipNewItemLerp.UpdateLerp(DeltaTime);
            EquipExistingIetmLerp.UpdateLerp(DeltaTime);
            // Only the header's slide-off is waited on; the panels' lerps are not checked.
            if (ExitingScreen && EquipHeaderLerp.IsLerpComplete())
            {
                ExitScreen = true;
            }
            
            return ExitScreen;
        }

        
        /// <summary>
        /// Static entry that takes the instance. It slides both panels off without a return, and
        /// the header off at speed 3.
        /// </summary>
        static internal void ExitFFScreen(ff_ItemAssignScreen itemassignscreen)
            {
                itemassignscreen.ExitingScreen = true;
                itemassignscreen.SwapActiveItem(false);
                itemassignscreen.SwapNewItem(false);
                itemassignscreen.EquipHeaderLerp.LerpOffScreen(true, false);
                itemassignscreen.EquipHeaderLerp.SetLerpSpeed(3f);
            }
        

        /// <summary>
        /// Creates a fresh inventory panel and a lerp that brings it in from one screen width to
        /// the right. Clearing the pending flag makes each swap rebuild only once.
        /// </summary>
        private void SetUpActiveItem(Player localplayer, int SelectedPlayerID, SpriteFont GameFont)
        {
            FFInvView = new ItemSelect_FFInventoryItem();
            FFInvView.SetUpInvItemView(localplayer, SelectedPlayerID, GameFont, ItemSelectedOnGrid);
            EquipExistingIetmLerp = new Lerp_OffsetManager();
            EquipExistingIetmLerp.SetUpCustomLerp(new Vector2(Game1.ReferenceScreenRes.X, 0), Vector2.Zero);
            EquipExistingIetmLerp.SetLerpSpeed(1.5f);
            NewInvItemComingOn = false;
        }
        /// <summary>
        /// The same for the grid-item panel, which enters from the left.
        /// </summary>
        private void SetUpNewItem(SpriteFont GameFont , Player localplayer)
        {
            NewExistingGridItemComingOn = false;
            EquipNewItemLerp = new Lerp_OffsetManager();
            EquipNewItemLerp.SetUpCustomLerp(new Vector2(-Game1.ReferenceScreenRes.X, 0), Vector2.Zero);
            EquipNewItemLerp.SetLerpSpeed(2.5f);
            ff_newitem = new ItemSelect_ffNewItem();
            ff_newitem.SetUpNewItemView(GameFont, localplayer);
        }

        /// <summary>
        /// Slides the inventory panel off; with true it is rebuilt once that completes, with false
        /// it stays off.
        /// </summary>
        public void SwapActiveItem(bool LerpBackObAfterwards)
        {
            EquipExistingIetmLerp.LerpOffScreen(true, false);
            EquipExistingIetmLerp.SetLerpSpeed(2.5f);
            NewInvItemComingOn = LerpBackObAfterwards;
        }
        /// <summary>
        /// The same for the grid-item panel, at a faster speed.
        /// </summary>
        public void SwapNewItem(bool LerpBackObAfterwards)
        {
            EquipNewItemLerp.LerpOffScreen(true, false);
            EquipNewItemLerp.SetLerpSpeed(3.5f);
            NewExistingGridItemComingOn = LerpBackObAfterwards;
        }

        /// <summary>
        /// Each button is drawn at its panel's offset so it moves with that panel. The header is
        /// drawn first and the buttons last, so the buttons sit on top.
        /// </summary>
        public void DrawItemAssignSCreen(SpriteBatch pointspritebatch, Texture2D HUDSheet, SpriteFont GameFont, Texture2D SpriteSheet, Player player)
        {
            ffEquip.DrawHeader(pointspritebatch, HUDSheet, new Vector2(EquipHeaderLerp.Offset.X,EquipHeaderLerp.Offset.Y), GameFont, SpriteSheet);
            ff_newitem.DrawNewItemView(pointspritebatch, SpriteSheet, HUDSheet, new Vector2(EquipNewItemLerp.Offset.X, EquipNewItemLerp.Offset.Y), GameFont, player);
            FFInvView.DrawInvItemView(pointspritebatch, HUDSheet, new Vector2(EquipExistingIetmLerp.Offset.X, EquipExistingIetmLerp.Offset.Y), GameFont, SpriteSheet);
            ItemsSCreen_StaticNewItemButton.DrawNewItemButton(pointspritebatch, GameFont, SpriteSheet, new Vector2(EquipNewItemLerp.Offset.X, EquipNewItemLerp.Offset.Y));
            ItemSelectStaticButton_Discard.DrawDiscardItemButton(pointspritebatch, GameFont, SpriteSheet, new Vector2(EquipExistingIetmLerp.Offset.X, EquipExistingIetmLerp.Offset.Y));
        }
    }
}
