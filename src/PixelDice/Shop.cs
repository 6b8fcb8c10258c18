/*
 * Screen whose update only waits for a tap and whose draw method draws nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice
{
    class Shop
    {
        FramedButton[] ShopButtons;
        ShopItemsStatus shopitemsstatis;
        float ScreenTimer;
        public Shop()
        {
            ScreenTimer = 0;
        }


        public bool UpdateShop(Vector2[] MultiTouchTapArray, float DeltaTime)//return true to go back to the dice menu
        {
            bool returntrue = false;
            ScreenTimer += DeltaTime;
            // Returns true on the first tap with X strictly above zero once more than 0.5 seconds
            // have accumulated; earlier taps are ignored.
            if (MultiTouchTapArray[0].X>0 &&  ScreenTimer>.5f)
            {
                returntrue = true;
            }
            return returntrue;
        }
        public void DrawShop(SpriteBatch pointspritebatch, SpriteFont GameFont)
        {
        }
    }
}
