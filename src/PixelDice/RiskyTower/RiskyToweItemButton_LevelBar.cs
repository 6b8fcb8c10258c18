/*
 * Draws a small level indicator under a tower item button by picking one of five strips from the
 * HUD sheet to match a level from 0 to 4. The caller passes the level and position on each draw,
 * so the object itself holds no level state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice.RiskyTower
{
    class RiskyToweItemButton_LevelBar : GameObject
    {
        /// <summary>
        /// The five strips are 15x3 regions stacked 4 pixels apart in the HUD sheet, one per level.
        /// </summary>
        internal static Rectangle RectZero = new Rectangle(585, 1004, 15, 3);
        internal static Rectangle RectOne = new Rectangle(585, 1008, 15, 3);
        internal static Rectangle RectTwo = new Rectangle(585, 1012, 15, 3);
        internal static Rectangle RectThree = new Rectangle(585, 1016, 15, 3);
        internal static Rectangle RectFour = new Rectangle(585, 1020, 15, 3);
        public RiskyToweItemButton_LevelBar( )
        {
            scale = 4;
            // An X origin of 7.5 centres the 15-wide strip on the given location. A Y origin of -8
            // moves it below that point.
            DrawOrigin = new Vector2(7.5f, -8);
        }
        public void SetLevel()
        {
        }

        public void UpdateRiskyTower_LevelBar()
        {
        }

        public void DrawLevelBar(SpriteBatch pointspritebatch, Texture2D HUDSheet, int Level, Vector2 Location)
        {
            Rectangle ActiveRect = RectZero;
            // Any level other than 1 to 4, including negatives and values above 4, falls back to
            // the level-zero strip.
            switch (Level)
            {

                case 1: ActiveRect = RectOne;
                    break;
                case 2: ActiveRect = RectTwo;
                    break;
                case 3: ActiveRect = RectThree;
                    break;
                case 4: ActiveRect = RectFour;
                    break;
            }

            // The scale of 4 is reduced by the ultra-wide screen multiplier.
            Draw(pointspritebatch, HUDSheet, Location, scale * SEngine.Sengine.UltraWideSreenDownardsMultiplier, 0,true, ActiveRect, 1, Color.White);
        }
    }
}
