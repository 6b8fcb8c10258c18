/*
 * Declares an empty class whose only member is a public constructor with an empty body.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine;

namespace PixelDice.ShopInterirors.CinemaUI
{
    class RedemotionTicket
    {
        public RedemotionTicket()
        {
           
        }

    }



}
