/*
 * Keeps a fixed pool of WalkingCharacter slots sized by PVPStructManager.maxSize, pairing slot i
 * with opponent i. At most one figure spawns each time the spawn timer runs out. Update spawns
 * first, then moves and label-fades only active slots; draw visits every slot, and inactive ones
 * draw nothing.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    // this class is where all the walking characters are saved and where the spawn controller is.
    class WalkingCharacters
    {
        WalkingCharacter[] walkingCharacters;
        float SpawnTimer;

        public void SetUpWalkingCharacters()
        {
            walkingCharacters = new WalkingCharacter[PVPStructManager.maxSize];

            for (int i = 0; i < walkingCharacters.Length; i++)
            {
                walkingCharacters[i] = new WalkingCharacter();

                // Slots beyond the opponent count get no opponent, and the spawner never uses
                // them.
                if (i < PVPStructManager.oppDatas.Count)
                {
                    walkingCharacters[i].currOpponent = PVPStructManager.oppDatas[i];
                }
            }
        }

        // we add an spawn controller, if there's less then x characters being drawn, they need to spawn.
        public void UpdateWalkingCharacters(float DeltaTime)
        {
            SpawnCharacters(DeltaTime);
            for (int i = 0; i < walkingCharacters.Length; i++)
            {
                if (walkingCharacters[i].currentlyActive)
                {
                    walkingCharacters[i].UpdateWalkingCharacterSimple(DeltaTime);
                    walkingCharacters[i].SetTextAlphas(walkingCharacters);
                }
            }
        }

        // This is the spawning loop in the walkign section.
        private void SpawnCharacters(float DeltaTime)
        {       
            SpawnTimer -= DeltaTime;
            if (SpawnTimer < 0)
            {
                // With the array sized from maxSize in setup, this ratio is 1. The wait is then
                // Next(2, 51) * 0.05, which is 0.1 to 2.5.
                int denominator = PVPStructManager.maxSize / walkingCharacters.Length;

                SpawnTimer = Game1.Rnd.Next(1 + denominator, 50 + denominator);
                SpawnTimer *= 0.05f;

                bool hasSpawned = false;
                // Scanning starts at a random slot and only moves upward, so lower slots are
                // skipped and a late start may spawn nothing.
                for (int i = Game1.Rnd.Next(0, walkingCharacters.Length); i < walkingCharacters.Length; i++)
                {
                    if (!hasSpawned &&
                        i < PVPStructManager.oppDatas.Count)
                    {
                        hasSpawned = walkingCharacters[i].SpawnNewCharacterSimple();
                        // The opponent is reassigned after the attempt, so each spawn uses the
                        // data stored before it.
                        walkingCharacters[i].currOpponent = PVPStructManager.oppDatas[i];
                    }
                }
            }
        }
        
        public void DrawWalkingCharacters(
            SpriteBatch pointspritebatchtoplayer,
            Texture2D SpriteSheet,
            SpriteFont GameFont)
        {
            for (int i = 0; i < walkingCharacters.Length; i++)
            {
                walkingCharacters[i].DrawWalkingCharacter(pointspritebatchtoplayer, SpriteSheet, GameFont);
            }
        }
    }
}
