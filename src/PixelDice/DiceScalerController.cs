/*
 * Runs a pool of 25 scaling dice objects for the dice builder screen. SetUpForDiceBuilder must run
 * first, because Update and Draw walk the array it creates. Every SpawnGap seconds, Update
 * restarts one idle object and then updates all of them. Draw draws every object, idle or not.
 * SpawnGap starts at 0.13 and grows by 0.001 with each spawn, so spawns come slowly further apart.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace PixelDice
{
    class DiceScalerController
    {
        public void SetUpForDiceBuilder(GameObject unlockeddice)
        {
            scalingDice = new DiceBuilder_ScalingObject[25];

            for (int i = 0; i < scalingDice.Length; i++)
            {
                scalingDice[i] = new DiceBuilder_ScalingObject(unlockeddice);
                // Update reuses only slots whose fAlpha is exactly 0, so this starting alpha
                // decides which slots count as free at first.
                scalingDice[i].SetAlpha(false, 0, 0, 0);
            }

            SpawnGap = 0.13f;
    
        }

        public void UpdateDiceScalerController(float DeltaTime, GameObject unlockeddice)
        {
            AnimationTimer += DeltaTime;

            if (AnimationTimer > SpawnGap)
            {
                

                float SpawnIncrement = 0.001f;

                // The timer is set to zero rather than reduced by SpawnGap, so any time past the
                // gap is dropped.
                AnimationTimer = 0;

                DiceBuilder_ScalingObject scalingdice = new DiceBuilder_ScalingObject(unlockeddice);


                // This flag limits each tick to restarting one slot, the first free one. If no
                // slot is free, nothing spawns and SpawnGap stays the same.
                bool noscalethismoment = false;

                for (int i = 0; i<scalingDice.Length;i++)
                {
                    if (scalingDice[i].fAlpha == 0 && !noscalethismoment)
                    {
                        noscalethismoment = true;

                        // Example: the first spawn raises the gap from 0.13 to 0.131, and the
                        // second raises it to 0.132. The new gap is also passed to the restarted
                        // object.
                        SpawnGap += SpawnIncrement;

                        scalingDice[i].SetUpForNewScaleParty(SpawnGap);
                        
                    }
                }

            }

            // Every object is updated each frame, whether or not a spawn happened.
            foreach (DiceBuilder_ScalingObject d in scalingDice)
            {
                d.UpdateDiceBuilder_ScalingObject(DeltaTime);
            }

        }

        public void DrawScalerController(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset)
        {
            foreach (DiceBuilder_ScalingObject d in scalingDice)
            {
                d.DrawDiceBuilder_ScalingObject(pointspritebatch,SpriteSheet,Offset);
            }

        }

        DiceBuilder_ScalingObject[] scalingDice;

        float AnimationTimer;
        int ScaleingDiceSpawned;
        float SpawnGap;


    }
}
