using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;



namespace PixelDice
{
    [Serializable]
   public class ItemsHeldByCharacter   //This is the actual object that a player or enemy will hold, and what is sent between the server and clients.
   {
       public Item[] items; 


       /// <summary>
       /// Every slot starts as ID 0 (empty), so the slots are never null for drawing or saving.
       /// </summary>
       public ItemsHeldByCharacter()
       {

           //Need to create an item array
           items = new Item[4];


           for (int i = 0; i < 4; i++)
           {
               items[i] = new Item(0, false);
           }

           
       }

        /// <summary>
        /// Needs at least four IDs. Extra IDs are ignored, and fewer throw
        /// IndexOutOfRangeException.
        /// </summary>
        public void SetUpItems(int[] ItemsByID)  //set up the items by ID number.
        {
            for (int i = 0; i < 4; i++)
            {
                items[i] = new Item(ItemsByID[i], false);
            }
        }

       /// <summary>
       /// Copies into the existing array: more IDs than slots throws, and fewer leaves the
       /// remaining slots as they were.
       /// </summary>
       public void SetUpItemsForRiskyTower(int[] ItemsByID)  //set up the items by ID number.
        {
            for (int i = 0; i < ItemsByID.Length; i++)
            {
                items[i] = new Item(ItemsByID[i], false);
            }
        }



        /// <summary>
        /// Layout is an Int32 count followed by one Int32 ID per slot. LoadServer must read it back
        /// in the same order.
        /// </summary>
        public void SaveStreamForServer(System.IO.BinaryWriter writer)
        {
            writer.Write(items.Length);

            for (int i = 0; i < items.Length; i++)
            {
                writer.Write(items[i].ItemID);
            }
        }

        public void LoadServer(System.IO.BinaryReader reader)
        {
            // The count read here sets the new array length, which need not be 4. The calculator
            // only ever reads the first four slots.
            int count = reader.ReadInt32();

            // A negative count is rejected outright. A short stream still ends with
            // EndOfStreamException from ReadInt32.
            if (count < 0)
            {
                throw new System.IO.InvalidDataException();
            }

            System.Collections.Generic.List<Item> loaded = new System.Collections.Generic.List<Item>();

            for (int i = 0; i < count; i++)
            {
                loaded.Add(new Item(reader.ReadInt32(), false));
            }

            items = loaded.ToArray();
        }


        public void DrawItems(SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset)
        {

            for (int i = 0; i < items.Length; i++)
            {
                items[i].DrawItemInSlot(pointspritebatch, HUDSheet, Offset, i, false,false);

            }
        
        }
       


    }
}
