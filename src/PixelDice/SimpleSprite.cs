using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace PixelDice
{
    //SimpleSprite is the very basis of a 2d DrawableGameComponent similar to Microsoft's
    //Sprite class but with the Microsoft dependency removed and some extra convenience functions.
    public class SimpleSprite : GameObject
    {

        //Grants all SimpleSprites and subclasses access to the games spritesheets
        protected static Dictionary<string, Texture2D> mSpriteSheets;
        //A pointer to the main SpriteBatch.  Any game objects SHOULD be drawn using this SpriteBatch.
        protected static SpriteBatch mPointSpriteBatch;


        /// <summary>
        /// Set together with mPointSpriteBatch by InitSpriteBatches. Both stay null until that call
        /// is made.
        /// </summary>
        protected static SpriteBatch mPointBlendBatch;



        public static SpriteBatch PointSpriteBatch
        {
            get { return mPointSpriteBatch; }
        }
        public static SpriteBatch PointBlendBatch
        {
            get { return mPointBlendBatch; }
        }

        /// <summary>
        /// Throws KeyNotFoundException for a name never added through AddSpriteSheet, and fails if
        /// no sheet was ever added, since the dictionary is created lazily.
        /// </summary>
        public static Texture2D GetTexture(string name)
        {
            return mSpriteSheets[name];
        }
        public static void InitSpriteBatches(SpriteBatch pointSpriteBatch,SpriteBatch pointBlendBatch)
        {
            mPointSpriteBatch = pointSpriteBatch;
            mPointBlendBatch = pointBlendBatch;
        }
        /// <summary>
        /// Creates the shared dictionary on first use. Adding a name that already exists replaces
        /// its texture instead of throwing.
        /// </summary>
        public static void AddSpriteSheet(string spriteName, Texture2D sprite)
        {
            if (mSpriteSheets == null)
                mSpriteSheets = new Dictionary<string, Texture2D>();

            if(!mSpriteSheets.ContainsKey(spriteName))
                mSpriteSheets.Add(spriteName, sprite);
            else
                mSpriteSheets[spriteName] = sprite;
        }


        public SimpleSprite()
            : base()
        {
            
        }
        //Used for a second pass of initialisation usually, for if a sprite has a pointer to something which may not yet be constructed when the sprite is.
        public virtual void Init()
        {

        }

        //See other Draw function for comment
        public virtual void Draw(Vector2 translate, float relativescale)
        {
            Draw(translate, relativescale, 0.0f, 1.0f);
        }

        //Just the same as SpriteBatch's draw function, except the vector is in "world coordinates"
        public virtual void Draw(Vector2 translate, float relativescale, float rotation, float alpha)
        {
            // Always draws from the sheet registered as "SpriteSheet" with the main point batch.
            // Both must be set up before any sprite draws.
            WorldOffsetDraw(mPointSpriteBatch, mSpriteSheets["SpriteSheet"], translate, new Vector2(relativescale), rotation, true, DrawRect, alpha, GetColour());
        }

        //Sometimes useful for actually moving sprites but we don't want some classes to even think about updating.
        public virtual void Update(float DeltaTime)
        {

        }
    }
}
