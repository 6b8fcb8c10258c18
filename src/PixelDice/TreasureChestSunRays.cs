/*
 * Draws a fan of light rays around a point using the shared AwesomeRay sprite. BeginRays resets
 * state and must come first, UpdateRays spawns rays and moves their alphas each frame, and
 * DrawRays renders them. With 10 rays or fewer, the rays appear one every 0.05 s across a half
 * circle and are drawn with a world offset. With more than 10, all of them appear at once across a
 * full circle. SetFadeOut switches UpdateRays to fading.
 */
using System;

using Microsoft.Xna.Framework;

namespace PixelDice
{
    internal class TreasureChestSunRays : GameObject
    {
        public int numberofrays = 10;
        float Timer;
        float SpawnRate = 0.05f;
        float[] Alphas;
        float SpawnTmer;

        int ActiveRays;
        bool DoWorldOffsetDraw;

        bool UseSimpleRays;

        bool FadingOut;


        public void BeginRays(Vector2 location, bool _DoWorldOffsetDraw, int RayCount = 10, bool _UseSimpleRays = false)
        {
            FadingOut = false;
            UseSimpleRays = _UseSimpleRays;
            numberofrays = RayCount;
            SpawnRate = 0.05f;
            Timer = 0;
            vLocation = location;
            ActiveRays = 0;
            // Alphas is sized to the ray count here, so the spawn loop's ActiveRays < numberofrays
            // check keeps indexes in range.
            Alphas = new float[numberofrays];
            scale = 2;

            if(numberofrays > 10)
            {
                ActiveRays = numberofrays;
            }
        }

        public void UpdateRays(float DeltaTime)
        {
            SpawnTmer -= DeltaTime;

            // The while loop can spawn several rays in one long frame, catching up to one ray per
            // SpawnRate seconds.
            while (SpawnTmer < 0 && ActiveRays < numberofrays)
            {
                    SpawnTmer += SpawnRate;

                    ActiveRays += 1;
            }
            if (FadingOut == false)
            {
                for (int i = 0; i < ActiveRays; i++)
                {
                    // Each ray fades in at 1 per second up to 0.5. In the full-circle mode without
                    // simple rays, the alpha is pinned at 0.4 instead.
                    Alphas[i] += DeltaTime;
                    Alphas[i] = Math.Min(Alphas[i], 0.5f);

                    if(numberofrays > 10)
                    {
                        if(UseSimpleRays == false)
                        {
                            Alphas[i] = 0.4f;
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < ActiveRays; i++)
                {
                    // Fading out is five times faster than fading in, and stops at 0.
                    Alphas[i] -= DeltaTime * 5;
                    Alphas[i] = Math.Max(Alphas[i], 0);
                }
            }
        }

        public void SetFadeOut()
        {
            FadingOut = true;
        }

        public void DrawRays(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch, Microsoft.Xna.Framework.Graphics.Texture2D SpriteSheet, Vector2 Offset,float RotationOffset = 0)
        {
            float TotalAngles = (float)Math.PI;


            if (numberofrays > 10)
            {
                TotalAngles =(float)(Math.PI*2);
            }

            // Each ray gets an equal slice, and the first one starts half a slice in, so the rays
            // sit centred in their slices. With 10 rays, the step is PI/10, and the angles run
            // from -0.95 PI to -0.05 PI.
            float RotationStep = TotalAngles / (numberofrays);

            TotalAngles = -TotalAngles;
            TotalAngles += (RotationStep * 0.5f);


            if (numberofrays > 10)
            {
                for (int i = 0; i < ActiveRays; i++)
                {
                    if(UseSimpleRays == true)
                    {
                        AwesomeRay.Ray.Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale,
                        TotalAngles + (RotationStep * i)+ RotationOffset, true, AwesomeRay.Ray.DrawRect, Alphas[i], AwesomeRay.Ray.GetColour());
                    }
                    else
                    {
                        // The non-simple full-circle mode ignores Alphas and draws every ray at
                        // alpha 0.7 with a cyan tint.
                        AwesomeRay.Ray.Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale,
                        TotalAngles + (RotationStep * i) + RotationOffset, true, AwesomeRay.Ray.DrawRect, 0.7f, new Color(0.7f,1,1));
                    }
                    
                }
            }
            else
            {
                for (int i = 0; i < ActiveRays; i++)
                {
                    AwesomeRay.Ray.WorldOffsetDraw(pointspritebatch, SpriteSheet, vLocation + Offset, scale,
                    TotalAngles + (RotationStep * i) + RotationOffset, true, AwesomeRay.Ray.DrawRect, Alphas[i], AwesomeRay.Ray.GetColour());
                }
            }

               
        }



    }
}
