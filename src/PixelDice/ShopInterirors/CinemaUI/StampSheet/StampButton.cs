/*
 * Declares a class holding just an empty parameterless constructor.
 */
namespace PixelDice.ShopInterirors.CinemaUI.StampSheet
{
    class StampButton
    {
        public StampButton()
        {

        }
    }
}
