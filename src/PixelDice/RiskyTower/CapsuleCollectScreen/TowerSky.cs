/*
 * Draws the background behind the tower: a stretched one-pixel sky strip, a star sky with a
 * moonless copy on each side, a sun mask across the bottom, and a random set of clouds. The star
 * sky's scale and vertical origin are worked out again at every draw from
 * Game1.WorldOriginandScale. The side copies and the clouds reuse those values, so all of them
 * move together. In the RiskyTowerIntro state each layer is instead anchored to the bottom of the
 * reference screen. UpdateTowerSky only advances the clouds.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace PixelDice.RiskyTower.CapsuleCollectScreen
{
    class TowerSky
    {
        private GameObject SunMask,StarSky,StarSkyNoMoon,SkyStrip;
        SkyBackground sky;
        TowerClouds[]towerclouds;
        Vector2 VectorScale;

        public TowerSky()
        {
            SunMask = new GameObject();
            SunMask.DrawRect = new Rectangle(715, 832, 305, 81);
            // Scaled so the sun mask spans the reference screen width; its origin is its bottom
            // edge.
            SunMask.scale = Game1.ReferenceScreenRes.X / SunMask.DrawRect.Width;
            SunMask.DrawOrigin.Y = SunMask.DrawRect.Height;
            SkyStrip = new GameObject();
            SkyStrip.DrawRect = new Rectangle(1022, 0, 1, 1024);
            VectorScale = new Vector2(Game1.ReferenceScreenRes.X, 0.59894735f);
            StarSky = new GameObject();
            StarSky.DrawRect = new Rectangle(597, 668, 423, 155);
            StarSky.vLocation = new Vector2(512, 0);
            // DrawTowerSky overwrites this at every draw.
            StarSky.scale = Game1.PixelScale;
            StarSky.DrawOrigin.X = StarSky.DrawRect.Width*0.5f;

            StarSkyNoMoon = new GameObject();
            StarSkyNoMoon.DrawRect = new Rectangle(752, 668, 268, 155);
            // Next's upper bound is exclusive, so there are 15 to 49 clouds.
            towerclouds = new TowerClouds[Game1.Rnd.Next(15, 50)];
            for (int i = 0; i < towerclouds.Length; i++)
            {
                towerclouds[i] = new TowerClouds();
            }
        }

        public void UpdateTowerSky(float DeltaTime)
        {
            for (int i = 0; i < towerclouds.Length; i++)
            {
                towerclouds[i].UpdateClouds(DeltaTime);
            }
        }

        public void DrawTowerSky(SpriteBatch pointspritebatch, Texture2D TowerSheet,Vector2 TowerLocation,Vector2 DrawOriginForTower,Tower tower,bool SkipClouds)
        {
            if (Game1.gamestate == GameState.RiskyTowerIntro)
            {
                // Outside the intro, VectorScale.Y keeps its last value, so after any intro frame
                // the strip stays at full screen height.
                VectorScale.Y = Game1.ReferenceScreenRes.Y / SkyStrip.DrawRect.Height;
            }

            SkyStrip.Draw(pointspritebatch, TowerSheet, Vector2.Zero, VectorScale, 0f, true, SkyStrip.DrawRect, 1.0f, Color.White);
            StarSky.scale = 1.0f;
            // The Z component drives the star zoom: a Z of 0.5 gives a scale of 4.
            StarSky.scale += 6f * Game1.WorldOriginandScale.Z;
            // A world Y of 1000 gives an origin of 100; any world Y above 6000 would give a
            // negative origin, which is clamped to 0 below.
            StarSky.DrawOrigin.Y = 0.02f * (6000.0f - Game1.WorldOriginandScale.Y);

            if (StarSky.DrawOrigin.Y < 0)
            {
                StarSky.DrawOrigin.Y = 0;
            }

            if (Game1.gamestate == GameState.RiskyTowerIntro)
            {
                StarSky.vLocation.Y = Game1.ReferenceScreenRes.Y;
                // With the location at the screen bottom and the origin 170 below the sprite's
                // height, the sprite's bottom edge sits 170 units, times the scale, above the
                // screen bottom.
                StarSky.DrawOrigin.Y = StarSky.DrawRect.Height+170;
            }

            StarSky.Draw(pointspritebatch, TowerSheet);
            //draw the moonless star sky

            float dx = (StarSky.DrawRect.Width * StarSkyNoMoon.scale) * 0.5f;
            StarSkyNoMoon.vLocation = new Vector2(StarSky.vLocation.X + dx, StarSky.vLocation.Y);
            // Setting the whole origin also resets X to 0, after the mirrored draw below left it
            // at the sprite's width. This copy therefore extends right from StarSky's x plus dx.
            StarSkyNoMoon.DrawOrigin = new Vector2(0, StarSky.DrawOrigin.Y);
            StarSkyNoMoon.scale = StarSky.scale;
            StarSkyNoMoon.Draw(pointspritebatch, TowerSheet);

            //mirrored
            StarSkyNoMoon.DrawOrigin.X = StarSkyNoMoon.DrawRect.Width;
            // With the origin at its right edge, this copy extends left from StarSky's x minus dx.
            StarSkyNoMoon.vLocation = new Vector2(StarSky.vLocation.X - dx, StarSky.vLocation.Y);
            if (Game1.gamestate == GameState.RiskyTowerIntro)
            {
                StarSkyNoMoon.vLocation.Y = Game1.ReferenceScreenRes.Y;
                StarSkyNoMoon.DrawOrigin.Y = StarSkyNoMoon.DrawRect.Height;
            }
            StarSkyNoMoon.Draw(pointspritebatch, TowerSheet);

            SunMask.vLocation = Game1.TranslateLocationToWorldOffsetandScale(DrawOriginForTower + TowerLocation);
            SunMask.vLocation.X = 0;
            // Outside the intro, the sun mask's bottom edge sits at x 0, y 569.
            SunMask.vLocation.Y = 569;


            if (Game1.gamestate == GameState.RiskyTowerIntro)
            {
                SunMask.DrawOrigin.Y = SunMask.DrawRect.Height;
                SunMask.vLocation.Y = Game1.ReferenceScreenRes.Y;
            }
            SunMask.Draw(pointspritebatch, TowerSheet);
            
            if (!SkipClouds)
            {
                for (int i = 0; i < towerclouds.Length; i++)
                {
                    // Clouds receive the star sky's scale and origin so they follow the same zoom
                    // and scroll.
                    towerclouds[i].DrawClouds(pointspritebatch, TowerSheet, StarSky.scale, StarSky.DrawOrigin, tower);
                }
            }
        }
        
    }
}
