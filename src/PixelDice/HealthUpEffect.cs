/*
 * Keeps a fixed pool of 100 particles that play a burst above a character when it gains health.
 * The constructor builds the pool once, and SpawnHealthEffect wakes free particles, sizing the
 * count from the health that can actually be restored. UpdateHealthEffect advances every particle
 * each frame, and DrawHealthEffect draws only the active ones. CheckActive reports whether a burst
 * is still playing, and ResetHeathEffect stops them all.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input;
using System.Xml.Serialization;
using Microsoft.Xna.Framework.Graphics;
namespace PixelDice
{
    class HealthUpEffect
    {
        ExplodingThing[] particles;
        public HealthUpEffect()
        {
            particles = new ExplodingThing[100];
            for (int p = 0; p < particles.Length; p++)
            {
                particles[p] = new ExplodingThing();
                particles[p].DrawRect = new Rectangle(138, 13, 5, 5);
                particles[p].SetDrawOriginToCentre();
                // These starting colours are replaced at spawn time by SetAllColours.
                particles[p].SetColours(false, 0, 0.2f, 1, 0.2f, 0.2f, 1, 0.2f);
                particles[p].DrawtoRectangle = true;
            }
        }
        public void ResetHeathEffect()
        {
            for (int p = 0; p < particles.Length; p++)
                particles[p].bActive = false;
        }
        public bool CheckActive()
        {
            for (int p = 0; p < particles.Length; p++)
                if (particles[p].bActive)
                    return true;


            return false;
        }
        public void SpawnHealthEffect(SmartObject CharacterThatGotHelth, int HealthGained)
        {
            if (HealthGained > 0)
            {
                // The bonus is triggered for any positive gain, before the clamp below, so it
                // fires even when the character is already at full health.
                CharacterThatGotHelth.HealthBonusEarned();
                // Worked example: Health 80, MaxHealth 100, gain 30 gives min(30, 20) = 20. That
                // is over 10, so it is halved to 10 particles. A gain of 6 becomes 10 particles,
                // and a gain of 12 becomes 6.
                HealthGained = Math.Min(HealthGained, CharacterThatGotHelth.battledata.MaxHealth - CharacterThatGotHelth.battledata.Health);
                if (HealthGained > 5 && HealthGained <= 10)
                    HealthGained = 10;
                if (HealthGained > 10)
                {
                    HealthGained /= 2;
                    HealthGained = Math.Min(HealthGained, 100);//no more than 100/FPS seconds
                }
                float DirOffset = 0;
                if (CharacterThatGotHelth is Hero && CharacterThatGotHelth.CharacterName == SEngine.Localization.Localization.GetText(1242))
                {
                    // DirOffset is subtracted from X, so -13 moves the spawn point 13 units toward
                    // positive X.
                    DirOffset = -11 - 2;
                }

                // The burst is raised by the flight height plus 70% of the sprite height, scaled
                // to the character's size.
                Vector2 SpawnPoint = CharacterThatGotHelth.vLocation - new Vector2(DirOffset, (CharacterThatGotHelth.FlightHeight + CharacterThatGotHelth.DrawRect.Height * 0.7f) * CharacterThatGotHelth.scale);
                for (int p = 0; p < particles.Length; p++)
                {
                    // Only inactive particles are reused. If fewer are free than requested, the
                    // rest are dropped.
                    if (!particles[p].bActive && HealthGained > 0)
                    {
                        HealthGained--;
                        particles[p].SpawnExplodingShit(SpawnPoint, Vector2.Zero, Game1.Rnd, CharacterThatGotHelth.scale * 0.25f, CharacterThatGotHelth.scale * 0.8f, 300, 500, 0.0f, true);
                        particles[p].SetAllColours(0.5f, 1, 0.5f);
                        particles[p].SetAlpha(false, 1, 1, 0);
                        particles[p].DrawRect = new Rectangle(183, 13, 5, 5);
                        particles[p].SetDrawOriginToCentre();
                        // Halving X narrows the sideways spread of the burst.
                        particles[p].Direction.X *= 0.5f;
                        particles[p].PauseBeforeColoursUpdate = 0.7f;
                    }
                }
            }
        }
        public void UpdateHealthEffect(float DeltaTime)
        {
            for (int p = 0; p < particles.Length; p++)
                particles[p].updateExplodingStuff(DeltaTime);
        }
        public void DrawHealthEffect(SpriteBatch pointspritebatch, Texture2D SpriteSheet)
        {
            for (int p = 0; p < particles.Length; p++)
                if (particles[p].bActive)
                    particles[p].WorldOffsetDraw(pointspritebatch, SpriteSheet);
        }
    }
}
