using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.GameBaseObject;
using SEngine.Graphics.SpriteGameSheets;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using PixelDice.Cinematic.Cinematic_Manager;

namespace PixelDice.ShopInterirors.CinemaUI
{
    /// <summary>
    /// Holds no state or behaviour and is only constructed.
    /// </summary>
    class RedemtionButtons
    {
        public RedemtionButtons()
        {

        }
    }
}
