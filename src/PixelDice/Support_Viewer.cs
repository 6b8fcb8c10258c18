/*
 * Setup casts Game.Activity to Activity1 and calls its PopEmail with the given player; the
 * constructor is empty.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;


namespace PixelDice
{
    class Support_Viewer
    {
        public Support_Viewer()
        {

        }

        public void Setup(Player player)
        {
           
            ((Activity1)Game.Activity).PopEmail(player);

        }


    }
}
