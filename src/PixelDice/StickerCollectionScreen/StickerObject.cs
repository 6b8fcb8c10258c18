/*
 * One sticker built from the monster data entry at the given ID. Its source rectangle, tier, set,
 * rarity and name are copied from that entry, and it draws from vLocation at scale 2. StickerSet
 * reads DrawRect and scale to size a set, then writes vLocation, vOrigLocation and the
 * sticker-count positions during layout. Stickers the player has collected at least once are set
 * to white.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PixelDice.StickerCollectionScreen
{
    class StickerObject : GameObject
    {

        //Stats
        bool Locked;
        /// <summary>
        /// tierNumber and setNumber pick the grid cell of arrayOfStickerSets that this sticker
        /// belongs to.
        /// </summary>
        public int tierNumber, setNumber, setRarity, numOfStickers;
        public Vector2 vNumStickersPosition, vNumStickersOrigPosition;
        public string stickerType;
        public Vector2 vOrigLocation;
        public float origScale;

        public GameObject stickerRectObjToDraw;
        public Vector2 stickerRectObjToDrawScale;
        public GameObject stickerRectBackground;
        public Vector2 stickerRectBGScale;

        public StickerObject(int ID, Player localplayer)
        {
            origScale = 2.0f;
            scale = 2.0f;


            DrawRect = new Rectangle(
            MonsterData.monstersdataobjects[ID].DrawRectangle.X, MonsterData.monstersdataobjects[ID].DrawRectangle.Y,
            MonsterData.monstersdataobjects[ID].DrawRectangle.Width, MonsterData.monstersdataobjects[ID].DrawRectangle.Height);

            stickerRectObjToDraw = new GameObject();
            // Pixel size at scale 2; a 20×30 source rectangle gives 40×60.
            stickerRectObjToDrawScale = new Vector2(DrawRect.Width * scale, DrawRect.Height * scale);

            stickerRectBackground = new GameObject();

            //Set stats
            tierNumber = MonsterData.monstersdataobjects[ID].StickerSetteir;
            setNumber = MonsterData.monstersdataobjects[ID].StickerSet;
            setRarity = MonsterData.monstersdataobjects[ID].StickerRarity;
            stickerType = MonsterData.monstersdataobjects[ID].Name;

            // ID also indexes the player's collected counts, so it must be valid for both arrays.
            if(localplayer.MonsterStickersCollected[ID] > 0)
            {
                Locked = false;
                SetAllColours(1f, 1f, 1f);
            }
        }

        public void DrawStickerObject(SpriteBatch pointspritebatch, Texture2D SpriteSheet)
        {
            Draw(pointspritebatch, SpriteSheet, vLocation, scale, 0f, true);
        }

        public void UpdateStickerObject()
        {
            
        }
    }
}
