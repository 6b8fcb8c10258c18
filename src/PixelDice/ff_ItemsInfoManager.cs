/*
 * Shows the name box and stat cascade for the item in the selected customization slot, read from
 * CharacterSelect's static selection fields. setup_ff_infoScreen has to run first, since it
 * creates the description object that updates and draws use.
 */
using Microsoft.Xna.Framework.Graphics;
using Color = Microsoft.Xna.Framework.Color;
using Microsoft.Xna.Framework;

namespace PixelDice
{
    class ff_ItemsInfoManager
    {
        /// <summary>
        /// Screen position handed to each new stat viewer.
        /// </summary>
        static Vector2 StatsPlayerInventoryOrigin = new Vector2(900f, 220);
        ItemDescription PlayerItemtext;
        ItemStatViewer_ForItemSwapPage statDisplayPlayerInventoryItem;
        /// <summary>
        /// Slot and item id the viewer was last built for; each update compares them with the
        /// current selection.
        /// </summary>
        int lastItemSlot;
        int lastItemID;
       

        public void setup_ff_infoScreen()
        {
            // A null viewer forces the next update to rebuild both the viewer and the description.
            PlayerItemtext = new ItemDescription();
            statDisplayPlayerInventoryItem = null;
        }

        /// <summary>
        /// The stat viewer and description are rebuilt only when the selection changes.
        /// HudDrawPressed is never read.
        /// </summary>
        public void Updateff_InfoManager(float DeltaTime, SpriteFont GameFont)
        {
            bool HudDrawPressed = false;

            //display all the stuff
            if (statDisplayPlayerInventoryItem == null
                || lastItemSlot != CharacterSelect.SelectedItemForCustomization_PLAYERSLOT
                || lastItemID != CharacterSelect.SelectedItemForCustomizationID)
            {
                lastItemSlot = CharacterSelect.SelectedItemForCustomization_PLAYERSLOT;
                lastItemID = CharacterSelect.SelectedItemForCustomizationID;
                statDisplayPlayerInventoryItem = new ItemStatViewer_ForItemSwapPage(StatsPlayerInventoryOrigin);
                statDisplayPlayerInventoryItem.SetUpCascade(CharacterSelect.SelectedItemForCustomization_PLAYERSLOT);

                PlayerItemtext.SetUpNewItemDescription(CharacterSelect.SelectedItemForCustomizationID, GameFont, true);
            }

            //Update Description Test...
            PlayerItemtext.UpdateItemDesciption(DeltaTime);
            // The viewer is assigned above, so this check only matters if the constructor path
            // changes.
            if (statDisplayPlayerInventoryItem != null) {

                statDisplayPlayerInventoryItem.UpdateCacade(DeltaTime);

            }
           
        }

        /// <summary>
        /// Both parts are drawn with a zero offset. The stat viewer is skipped until the first
        /// update has built it.
        /// </summary>
        public void Drawff_Info(SpriteBatch pointspritebatch, Texture2D HUDSheet, SpriteFont GameFont)
        {
            Vector2 OffsetForCharacterPetmons = Vector2.Zero;
            //Draw Description Text
            PlayerItemtext.DrawItemDescription(pointspritebatch, HUDSheet, GameFont, OffsetForCharacterPetmons);
            if (statDisplayPlayerInventoryItem != null) {

                statDisplayPlayerInventoryItem.DrawItemStatViewer(pointspritebatch, HUDSheet, OffsetForCharacterPetmons,GameFont);

            }
              
        }
    }
}
