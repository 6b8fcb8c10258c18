/*
 * Draws a hero skin icon scaled to fit a 100 by 100 box, or a shared sold-out marker in its place
 * when the skin is already owned. Positions are relative: the stored location is added to the box
 * corner passed in at draw time.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.Costumes;
using System;
using System.Linq;

namespace PixelDice.ShopInterirors.CosplayCostumeStore
{
    class CostimeIcon : GameObject
    {
        bool AlreadyPurchased;
        /// <summary>
        /// Shared by every icon and built by the first constructor call; its location is
        /// overwritten before each draw.
        /// </summary>
        static GameObject SoldOut;

        public CostimeIcon(int TemplateArrayIndex, int Skin, bool _AlreadyPurchased,Vector2 Position)
        {
            AlreadyPurchased = _AlreadyPurchased;
            DrawRect = Hero.GetHeroRectangle(TemplateArrayIndex, Skin);
            // E.g. a rectangle 20 wide and 50 high gives min(5, 2) = 2, so the taller side becomes
            // 100 pixels.
            scale = System.Math.Min(100.0f / DrawRect.Height, 100.0f / DrawRect.Width);//Make Sure You can see the entire icon, no matter what...
      
            vLocation = Position;
            SetDrawOriginToCentre();

            if (AlreadyPurchased)
            {
                SetAlpha(false, 0.4f, 0.4f, 0);
            }

            if (SoldOut == null)
            {
                SoldOut = new GameObject();
                SoldOut.DrawRect = new Rectangle(876, 437, 16, 13);
                SoldOut.SetDrawOriginToCentre();
                SoldOut.scale = 5.0f;
            }
        }

        public void SetToBlack()
        {
            SetAllColours(0, 0, 0);
        }

        public void UpdateCostumeIcon()
        {
        
        }

        public void DrawCostumeIcon(Vector2 TopLeftOfBox, SpriteBatch pointspritebatch, Texture2D SpriteSheet)
        {
            if (AlreadyPurchased)
            {
                SoldOut.vLocation = vLocation + TopLeftOfBox;
                SoldOut.Draw(pointspritebatch, SpriteSheet);
            }
            else
            {
                Draw(pointspritebatch, SpriteSheet, vLocation + TopLeftOfBox, scale, 0, true);
            }
           


        }
    }
}
