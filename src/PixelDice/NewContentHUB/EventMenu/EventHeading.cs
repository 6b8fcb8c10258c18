/*
 * Draws a fixed "EVENT DUNGEON" heading, centred-justified at Position. The constructor sets
 * Position to (512, 700), and DrawTimeLeft renders the heading each frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.NewContentHUB.EventMenu
{
    class EventHeading
    {
        string TimeLeft;
        public Vector2 Position;

        public EventHeading()
        {
            Position = new  Vector2(512,700);
        }

        public void DrawTimeLeft()
        {
         SEngine.TextFunctions.DrawJustifiedText("EVENT DUNGEON", 3f, Position, Color.White, 1f, AssetContainer.springFont,AssetContainer.pointspritebatch,false,false);
        }
    }
}
