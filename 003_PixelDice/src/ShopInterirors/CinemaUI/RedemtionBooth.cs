using Microsoft.Xna.Framework.Graphics;
using SEngine.Graphics.SpriteGameSheets;
namespace PixelDice.ShopInterirors.CinemaUI
{
    /// <summary>
    /// Holds no state or behaviour.
    /// </summary>
    class RedemtionBooth
    {
        public RedemtionBooth()
        {

        }
    }

}
