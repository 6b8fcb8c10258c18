/*
 * Declares a sell-info class whose only method, SetUpSellInfo, has an empty body.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;

namespace PixelDice
{
    class CharacterCustomization_Sell_Info
    {

        public void SetUpSellInfo()
        {

        }
    }
}
