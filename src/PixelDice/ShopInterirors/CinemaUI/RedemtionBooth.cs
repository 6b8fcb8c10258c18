/*
 * Declares a class whose only member is an empty parameterless constructor.
 */
using Microsoft.Xna.Framework.Graphics;
namespace PixelDice.ShopInterirors.CinemaUI
{
    class RedemtionBooth
    {
        public RedemtionBooth()
        {

        }
    }

}
