/*
 * Builds icon copies of a character's held items and draws them in a row. A frame is drawn under
 * the icon whose index equals CharacterSelect.SelectedItemForCustomization_PLAYERSLOT. Slot
 * positions and the bounds of the item zone are static, worked out once by the first list built.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using Microsoft.Xna.Framework.Input.Touch;

using SEngine;
using SEngine.Localization;
using Microsoft.Xna.Framework.Audio;
namespace PixelDice
{
    //RUN THIS WHEN COSTUMIZATION OR ASSEMBLY STAGE STARTS UP
    class DisplayedItemList
    {
        public DisplayedItemList(ItemsHeldByCharacter items)
        {
            // Locations are static, so they are computed on the first construction and shared by
            // every list built after it.
            if (ItemLocations == null)
            {
                SetItemLocations();
            }
            itemsToDraw = new Item[4];

            for (int d = 0; d < items.items.Length; d++)
            {
                // Each icon is a new Item made from the held item's ID, centred on the slot
                // position of the same index.
                itemsToDraw[d] = new Item(items.items[d].ItemID, true);
                itemsToDraw[d].SetUpItem();

                itemsToDraw[d].SetDrawOriginToCentre();
                itemsToDraw[d].scale = 5f;
                itemsToDraw[d].vLocation = ItemLocations[d];

            }

        }



        public Item[] itemsToDraw;

        internal static Vector2[] ItemLocations;
        internal static Vector2 ItemZoneCenter;
        internal static Vector2 ItemZoneWidth_Height;
        void SetItemLocations()
        {
            // With factor 2, baseY is ReferenceScreenRes.Y - 78 and X is (238 + 37x) * 2, giving
            // 476, 550, 624 and 698; width is then (698 - 624) / 2 = 37, so the zone centre sits
            // at X 587 and the zone measures 333 by 111.
            ItemLocations = new Vector2[4];
            float factor = 2;
            float baseY = Game1.ReferenceScreenRes.Y - 56 * factor + 17 * factor;


            for (int x = 0; x < ItemLocations.Length; x++)
            {
                ItemLocations[x] = new Vector2(220 + 36 * x + x + 18, baseY);
                ItemLocations[x].X *= factor;
            }
            float width = (ItemLocations[3].X - ItemLocations[2].X) * 0.5f;
            ItemZoneCenter = new Vector2(ItemLocations[1].X + width, ItemLocations[2].Y);
            ItemZoneWidth_Height = new Vector2(width*9, width*3);


        }

        public void Deselect()
        {
            // -1 matches no slot index, so DrawItems then frames no icon.
            CharacterSelect.SelectedItemForCustomization_PLAYERSLOT = -1;
        }

        public void DrawItems(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, Vector2 Offset)
        {
            for (int y = 0; y < itemsToDraw.Length; y++)
            {
                if (y == CharacterSelect.SelectedItemForCustomization_PLAYERSLOT)
                {

                    ItemsScreen_ItemGrid.DrawItemFrame(pointspritebatchtoplayer, SpriteSheet, Offset, itemsToDraw[y], true, 0.5f, 1);
                }
                itemsToDraw[y].DrawSimpleItem(pointspritebatchtoplayer, SpriteSheet, Offset);
            }
        }



    }
}
