/*
 * Draws a level's sky from a flat colour block, a one-pixel-wide gradient strip stretched across
 * the screen, and eight moving decorations that can be clouds, fish or floating islands. CreateSky
 * must run before updates and draws have any effect, because it sets the active flag, the strip's
 * colour and source rectangle, and each decoration's scale, tint, speed and position. UpdateSky
 * moves each decoration left and respawns it to the right once it passes the given left limit.
 * DrawSky draws the two sky layers and then the decorations, unless the feature type passed in is
 * None.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace PixelDice
{
    class SkyBackground : GameObject
    {

        public SkyBackground() {
            DrawtoRectangle = true;
            // Stretches the 1×256 strip set in CreateSky to the full reference width and to 65% of
            // the reference height; for a height of 768, the Y scale is 768 × 0.65 / 256 = 1.95.
            DrawScale = new Vector2(Game1.ReferenceScreenRes.X, (Game1.ReferenceScreenRes.Y * 0.65f) / 256.0f);
            // There are ten speed slots, but only the eight indices of Clouds are ever used.
            Speed = new float[10];
            Clouds = new GameObject[8];
            for (int i = 0; i < Clouds.Length; i++) {
                Clouds[i] = new GameObject(); 
                Clouds[i].DrawtoRectangle = true;
                // Index 0 is the 24×8 cloud; indices 1 to 7 step 16 px right from x 152, so index
                // 7 reads from x 248.
                if (i == 0) {
                    //fat cloud
                    Clouds[i].DrawRect = new Rectangle(128, 0, 24, 8);
                }
                else {
                    //filler cloud
                    Clouds[i].DrawRect = new Rectangle(128 + 24 + ((i - 1) * 16), 0, 16, 8);
                }
            }
        }

        private Vector2 DrawScale;
        private float[] Speed;
        private GameObject[] Clouds;
        private SkyFeatureType Skypetype_;

        public void CreateSky(Random Rnd, bool SkyActive, Vector3 VSkyColour, SkyFeatureType skytype)
        {
            Skypetype_ = skytype;
            // Next(1, 5) returns 1 to 4, so the decoration scale is 19, 23, 27 or 31.
            int GetScale = Rnd.Next(1, 5);
            GetScale = 15 + GetScale * 4;
            Vector3 tintsmaller = new Vector3(1f, 1f, 1f);
            float tintsmallerscale = 1.0f;
            // This is always true, so the respawn block below runs even when the sky is inactive.
            bool ForceCleanSlate = true;
            if (SkyActive == true)
            {
                bActive = true;
                DrawRect = new Rectangle(0, 8 * 96, 1, 256);// (0, 768, 1, 256);
                this.SetAllColours(VSkyColour.X, VSkyColour.Y, VSkyColour.Z);
                {
                    // On level 7 the decorations are tinted black at 0.7 alpha instead of white at
                    // full alpha.
                    if (Game1.ActiveevelNow == 7) {
                        //we want the clouds to be darker.
                        tintsmaller = new Vector3(0f, 0f, 0f);
                        tintsmallerscale = 0.7f;
                    }
                    // Each feature type rebuilds the array with its own source rectangles; any
                    // other type keeps the decorations from the previous call or from the
                    // constructor.
                    if (skytype == SkyFeatureType.Clouds1)
                    {
                        Clouds = new GameObject[8];
                        for (int i = 0; i < Clouds.Length; i++) {
                            Clouds[i] = new GameObject(); 
                            Clouds[i].DrawtoRectangle = true;
                            if (i == 0) {
                                //fat cloud
                                Clouds[i].DrawRect = new Rectangle(128, 0, 24, 8);
                            }
                            else {
                                //filler cloud
                                Clouds[i].DrawRect = new Rectangle(128 + 24 + ((i - 1) * 16), 0, 16, 8);
                            }
                        }
                    }
                    else if (skytype == SkyFeatureType.Fish)
                    {
                        Clouds = new GameObject[8];
                        for (int i = 0; i < Clouds.Length; i++) {
                            Clouds[i] = new GameObject(); 
                            Clouds[i].DrawtoRectangle = true;
                            if (i == 0) {
                                Clouds[i].DrawRect = new Rectangle(342, 41, 22, 14);
                            }
                            else {
                                Clouds[i].DrawRect = new Rectangle(342, 41, 22, 14);
                            }
                        }
                    }
                    else if (skytype == SkyFeatureType.FloatingIslands)
                    {
                        Clouds = new GameObject[8];
                        for (int i = 0; i < Clouds.Length; i++) {
                            Clouds[i] = new GameObject(); 
                            Clouds[i].DrawtoRectangle = true;
                            if (i == 0) {
                                Clouds[i].DrawRect = new Rectangle(537, 271, 31, 35);
                            }
                            else if (i == 1) {
                                Clouds[i].DrawRect = new Rectangle(567, 271, 18, 15);
                            }
                            else {
                                Clouds[i].DrawRect = new Rectangle(570, 287, 18, 17);
                            }
                        }
                    }
                }
            }
            else
            {
                bActive = false;
            }




            // The first pass gives every decoration the base scale and a spawn. Fish and
            // FloatingIslands then run the pass again at 0.4 times the scale, so 23 becomes 9.2,
            // and this also draws fresh random spawns.
            if (ForceCleanSlate)
            {


                for (int i = 0; i < Clouds.Length; i++)
                {
                    Clouds[i].scale = GetScale;
                    SetCloudSpawn(i, Rnd, false);
                    Clouds[i].SetAllColours(tintsmaller.X, tintsmaller.Y, tintsmaller.Z);
                    Clouds[i].SetAlpha(false, 0f, tintsmallerscale, tintsmallerscale);
                }
                if (skytype == SkyFeatureType.Fish)
                {
                    for (int i = 0; i < Clouds.Length; i++)
                    {
                        Clouds[i].scale = GetScale * 0.4f;
                        SetCloudSpawn(i, Rnd, false);
                        Clouds[i].SetAllColours(tintsmaller.X, tintsmaller.Y, tintsmaller.Z);
                        Clouds[i].SetAlpha(false, 0f, tintsmallerscale, tintsmallerscale);
                    }
                }

                if (skytype == SkyFeatureType.FloatingIslands)
                {
                    for (int i = 0; i < Clouds.Length; i++)
                    {
                        Clouds[i].scale = GetScale * 0.4f;
                        SetCloudSpawn(i, Rnd, false);
                        Clouds[i].SetAllColours(tintsmaller.X, tintsmaller.Y, tintsmaller.Z);
                        Clouds[i].SetAlpha(false, 0f, tintsmallerscale, tintsmallerscale);
                    }
                }
            }

        }

        void SetCloudSpawn(int X, Random Rnd, bool SetUpOffScreen)
        {
            // Clouds move left at 600 to 1049 × 0.05, which is 30 to about 52 px/s; fish move at
            // 200 to 649 px/s and islands at 30 to 79 px/s, with no 0.05 factor. Skypetype_ must
            // already hold the new type, which is why CreateSky sets it first.
            Speed[X] = -Rnd.Next(600, 1050);
            Speed[X] *= 0.05f;
            if (Skypetype_ == SkyFeatureType.Fish)
            {
                Speed[X] = -Rnd.Next(200, 650);
            }
            if (Skypetype_ == SkyFeatureType.FloatingIslands)
            {
                Speed[X] = -Rnd.Next(30, 80);
            }
            float StartX = -Game1.ReferenceScreenRes.X;
            if (SetUpOffScreen)
            {
                StartX = Game1.ReferenceScreenRes.X;
            }
            // X is random from StartX up to ten screen widths, so a respawn starting at one screen
            // width begins off the right edge. Y is random in -600 to -301.
            Clouds[X].vLocation = new Vector2(Rnd.Next((int)StartX, (int)(Game1.ReferenceScreenRes.X * 10f)), Rnd.Next(-600, -300));



        }


        public void UpdateSky(float DeltaTime, Random Rnd, float LeftMostDungeonPoint)
        {
            if (bActive)
            {
                for (int i = 0; i < Clouds.Length; i++)
                {
                    // Speed is in units per second, so it is scaled by the frame time.
                    Clouds[i].vLocation.X += (Speed[i] * DeltaTime);
                    if (Speed[i] < 0)
                    {
                        // A decoration respawns once its right edge, X plus scale × source width,
                        // is left of the limit; a 16 px cloud at scale 23 must travel 368 px past
                        // the limit first.
                        if (Clouds[i].vLocation.X + (Clouds[i].scale * Clouds[i].DrawRect.Width) < LeftMostDungeonPoint)
                        {
                            SetCloudSpawn(i, Rnd, true);


                        }
                    }

                }

            }

        }

        public void DrawSky(Texture2D DungeonTiles, SpriteBatch pointspritebatch, Vector3 SkyBaseCLR,
            SkyFeatureType CurrentlyActive_skyfeaturetype)
        {

            if (bActive)
            {                               
                // Fills a 480-high band across the screen with the base colour using the white
                // pixel, and the gradient strip is drawn over it next.
                Draw(pointspritebatch, DungeonTiles, Vector2.Zero, new Vector2(Game1.ReferenceScreenRes.X, 480), 0f, 
                    true, Game1.DungeonTilesWhitePixelRect, fAlpha, new Microsoft.Xna.Framework.Color(SkyBaseCLR.X, SkyBaseCLR.Y, SkyBaseCLR.Z));
                //draw ground
                Draw(pointspritebatch, DungeonTiles, Vector2.Zero, DrawScale, 0f, true, DrawRect, fAlpha, this.GetColour());
                // Uses the feature type passed in, not the one stored by CreateSky, to decide
                // whether the decorations are drawn.
                if (CurrentlyActive_skyfeaturetype != SkyFeatureType.None)
                {
                    for (int i = 0; i < Clouds.Length; i++)
                    {                      
                        Clouds[i].WorldOffsetDraw(pointspritebatch, DungeonTiles);
                    }
                }
            }
        }

    }
}
