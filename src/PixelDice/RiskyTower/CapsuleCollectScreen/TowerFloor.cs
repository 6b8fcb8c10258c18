/*
 * Draws a ground strip topped by a row of trees, both cut from the tower sprite sheet and repeated
 * sideways across a wide world span. The constructor places both sprites' vertical origins
 * relative to the tower's origin. DrawFloor recomputes the tree origin from the floor's current
 * origin on each call and then tiles both sprites.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using PixelDice;

namespace PixelDice.RiskyTower.CapsuleCollectScreen
{
    class TowerFloor : GameObject
    {
        private GameObject Trees;

        public TowerFloor(Vector2 TowerDrawOrigin)
        {
            DrawRect = new Rectangle(537, 1008, 84, 16);
            // Places the floor relative to the tower origin, measured against 1024; a tower origin
            // of 1000 gives -24.
            DrawOrigin.Y = -(1024 - TowerDrawOrigin.Y);

            scale = Game1.PixelScale;

            Trees = new GameObject();
            Trees.DrawRect = new Rectangle(537, 954, 84, 54);
            Trees.scale = Game1.PixelScale;

            // On the sheet the trees end at y 1008, where the floor rect starts, so offsetting the
            // tree origin by its own 54-pixel height stacks it on the floor.
            Trees.DrawOrigin.Y = Trees.DrawRect.Height;
            Trees.DrawOrigin.Y += DrawOrigin.Y;
        }

        public void DrawFloor(SpriteBatch pointspritebatch, Texture2D TowerSheet)
        {
            //recalc every time, changes based upon camera change
            Trees.DrawOrigin.Y = Trees.DrawRect.Height;
            Trees.DrawOrigin.Y += DrawOrigin.Y;

            float Xstartpoint = -11000;
            float Ystartpoint = 0;

            // The tree origin is already set above, so this forced 0 reaches the trees only on the
            // next call.
            if (Game1.gamestate == GameState.RiskyTowerIntro)
            {
                DrawOrigin.Y = 0;
                Ystartpoint = 608;
            }

            // Steps one scaled tile width (84 × PixelScale) per pass until 11000 is reached.
            while (Xstartpoint < 11000)
            {
                WorldOffsetDraw(pointspritebatch, TowerSheet, new Vector2(Xstartpoint, Ystartpoint), Game1.PixelScale, 0, true);
                Trees.WorldOffsetDraw(pointspritebatch, TowerSheet, new Vector2(Xstartpoint, Ystartpoint), Game1.PixelScale, 0, true);
                Xstartpoint += this.DrawRect.Width * Game1.PixelScale;
            }
        }
    }
}
