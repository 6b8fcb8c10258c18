/*
 * Drives one falling, spinning light-ray sprite. SetUpNewParticle places it just above the top
 * edge at a random X, with random speed, spin, size and tint, and activates it. UpdateParticles
 * spins and drops it, deactivating it once it is wholly below the screen, and DrawParticles
 * renders it centred while active.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PixelDice
{
    class IntroParticle:GameObject
    {

        float RotationSpeed;
        float FallSpeed;

        public IntroParticle()
        {
            DrawRect = DiceShard.LightRays01;
            scale = 2;
            bActive = false;
            SetDrawOriginToCentre();
        }

        public void SetUpNewParticle(int SpawnCount)
        {
            FallSpeed = Game1.Rnd.Next(8000, 10000);
            // Later spawns fall faster: each SpawnCount adds 500 to a random base of 8000 to 9999,
            // with no cap.
            FallSpeed += 500 * SpawnCount;


            RotationSpeed = Game1.Rnd.Next(100, 190);
            SetAlpha(false, 0.2f, 0.3f, 1f);
            RotationSpeed *= 0.1f; 
            scale = Game1.Rnd.Next(20, 40);
            scale *= 0.1f;
            // The cap of 10 applies only to scale, after FallSpeed has used the raw count. Scale
            // is 2.0 to 3.9 times the capped count, so SpawnCount 12 gives 20 to 39 and SpawnCount
            // 0 gives 0.
            SpawnCount = Math.Min(10, SpawnCount);
            scale *= SpawnCount;
            // The starting Y is half the scaled height above zero, so with the centred origin the
            // sprite begins just off the top.
            vLocation = new Vector2(Game1.Rnd.Next(0,(int)Game1.ReferenceScreenRes.X), -scale * DrawRect.Height * 0.5f);

            // One random value sets the last two colour components together.
            float Cooling = Game1.Rnd.Next(0, 255);
            SetColours(false, 1f, 1f, 1f, 1f, 1f, Cooling/255f, Cooling/ 255f);

            SetAlpha(false, 0.8f, 0.8f, 0.8f);
           

            bActive = true; 
        }

        public void UpdateParticles(float DeltaTime)
        {
            if (bActive)
            {
                UpdateColours(DeltaTime);
                Rotation += RotationSpeed * DeltaTime;
                UpdateColours(DeltaTime);
                vLocation.Y += FallSpeed * DeltaTime;
                // Deactivates once the top edge passes the bottom of the reference screen.
                if (vLocation.Y - scale * DrawRect.Height * 0.5f > Game1.ReferenceScreenRes.Y)
                    bActive = false;
            }
        }

        public void DrawParticles(Microsoft.Xna.Framework.Graphics.SpriteBatch belndbatch, Microsoft.Xna.Framework.Graphics.Texture2D spriteSheet,float AlphaMultiplier=1f)
        {
            if (bActive == true)
            {
                Draw(belndbatch, spriteSheet, vLocation, scale,0f, true, DrawRect, fAlpha * AlphaMultiplier, GetColour());
            }
        }
    }
}
