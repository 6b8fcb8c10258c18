/*
 * Each TowerClouds is one randomly chosen cloud sprite with a random start position and speed; it
 * drifts left, wraps around, and is drawn relative to the tower's position and scale through the
 * world transform.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using PixelDice.RiskyTower;

namespace PixelDice
{
    class TowerClouds :GameObject
    {
        private float Speed;
        public TowerClouds():base()
        {

            DrawRect = new Rectangle(625, 915, 385, 72);
            // The upper bound of Next is exclusive, so rando runs from 0 to 3, and 3 keeps the
            // large default rectangle.
            int rando = Game1.Rnd.Next(0, 4);


            if (rando == 0)
                DrawRect = new Rectangle(634, 1006, 93, 18);
            else if (rando == 1)
            DrawRect = new Rectangle(729, 988, 115, 36);
            else if(rando == 2)
                DrawRect = new Rectangle(845, 1005, 108, 19);


            // X starts between -3000 and 2999, the same band the update wraps within, and Y
            // between 272 and 511.
            vLocation = new Vector2(Game1.Rnd.Next(-3000, 3000),Game1.Rnd.Next(272, 512));

            scale = Game1.PixelScale;

            DrawOrigin.X = DrawRect.Width * 0.5f;

            // Speed ends up a whole number from 10 to 19.
            Speed = Game1.Rnd.Next(0, 10);
            Speed += 10;
        }
        public void UpdateClouds(float DeltaTime)
        {

            vLocation.X -= DeltaTime * Speed;

            // A cloud drifting past -3000 jumps back to 3000, so the same cloud keeps crossing the
            // band.
            if (vLocation.X < -3000)
                vLocation.X = 3000;
        }

        public void DrawClouds(SpriteBatch pointspritebatch, Texture2D TowerrSheet, float StarSkyScale, Vector2 StarSkyDrawOrigin,Tower tower)
        {
            DrawOrigin.Y = StarSkyDrawOrigin.Y;

            float CalcVlocX = vLocation.X - 512f;
            CalcVlocX *= Game1.WorldOriginandScale.Z;
            CalcVlocX = 512f - CalcVlocX;

          

            // The cloud's offset is scaled by the tower's scale and added to the tower position
            // before the world transform, so clouds follow the tower; the sprite size follows the
            // world zoom Z times 8.
            Vector2 DrawLocation = Game1.TranslateLocationToWorldOffsetandScale(tower.vLocation+vLocation*tower.scale);
            Draw(pointspritebatch, TowerrSheet, DrawLocation, Game1.WorldOriginandScale.Z * 8, 0, true);

        }
    }
}
