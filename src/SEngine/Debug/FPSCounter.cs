/*
 * Frame-timing display built on GameObject. UpdateFPS runs once per frame with the elapsed time,
 * adding it to a running render time and clearing the recorded lowest frame rate every ten time
 * units. The three-argument DrawFPS overloads pass into one four-argument method that takes either
 * a SpriteFont or a SpringFont.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;



namespace SEngine.Debug
{
    public class FPSCounter : GameObject
    {
        float RenderTime = 0f;
        float LowestFrameRate = 0f;
        float ClearLowestFrameRateTimer = 0f;

        public void UpdateFPS(float deltatime)
        {
            RenderTime += deltatime;
            ClearLowestFrameRateTimer += deltatime;
            // The test is strictly greater than 10, so at 1/60 per frame the reset comes after
            // about 600 calls, and the timer then restarts from zero.
            if (ClearLowestFrameRateTimer > 10f)
            {
                ClearLowestFrameRateTimer = 0f;
                LowestFrameRate = 0f;
            }
        }

        public void DrawFPS(float DeltaTime, SpriteFont Font, SpriteBatch spritebatch)
        {
            // The unused font slot is passed as null, so the four-argument overload gets exactly
            // one font.
            DrawFPS(DeltaTime, Font, spritebatch, null);
        }

        public void DrawFPS(float DeltaTime, SpringFont Font, SpriteBatch spritebatch)
        {
            // Mirror of the overload above, with the SpriteFont slot left null.
            DrawFPS(DeltaTime, null, spritebatch, Font);
        }

        public void DrawFPS(float DeltaTime, SpriteFont Font, SpriteBatch spritebatch, SpringFont springfont)
        {
        }
    }
}
