/*
 * Groups a capture-dice array and an offset-manager array with set-up, update and draw entry
 * points. As shown, calling them changes no state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PixelDice
{
    class MonsterCaptureGame_DiceController
    {
        Dice[] diceformonstercapture;
        Lerp_OffsetManager[] lerpOffsetManager;
        public void setupMonsterCaptureDice(int NumberOfDiceToMake)
        {

        }
        public void UpdateMonsterCaptureDice()
        {

        }
        public void DrawOffSetDice()
        {

        }
    }
}
