/*
 * Draws one collectable dice shard sprite with layered, rotating light-ray sprites behind it,
 * tinted by shard type and optionally by a red or green status. The constructor randomises the
 * shard sprite, the ray spin speeds, the start angles and the alpha-cycle speed. UpdateDiceShard
 * advances the angles and the alpha cycle each frame, and SetDiceShardType picks the colours.
 * DrawDiceShard reads the position, scale and fAlpha already stored on the object, so callers
 * either set those first or go through WorldDrawAsLootDrop, which writes them. The red and green
 * flags, set through SetToRed_NotEnough and SetToGreen_EnoughShards, change which ray layers are
 * drawn.
 */
using Microsoft.Xna.Framework;

using SEngine;
using Microsoft.Xna.Framework.Graphics;
namespace PixelDice
{
    class DiceShard : GameObject
    {
        /// <summary>
        /// Source rectangles on the sprite sheet for the two ray sprites. LightRays01 is drawn
        /// through LightRays01GO, and LightRays02 is drawn directly by this object.
        /// </summary>
        internal static Rectangle LightRays01 = new Rectangle(918, 40, 110, 110);
        internal static Rectangle LightRays02 = new Rectangle(923, 154, 95, 95);

        /// <summary>
        /// LightRays01GO holds the first ray layer's rectangle, centred origin and tint.
        /// SecondaryAlpha is used only for its cycling fAlpha, which multiplies the alpha of every
        /// non-status ray layer.
        /// </summary>
        GameObject LightRays01GO = new GameObject();
        GameObject SecondaryAlpha = new GameObject();

        public DiceShardType ShardType;

        bool DrawWithSparkles;

        float Rotation01;
        float Rotation02;

        float RotationSpeed1;
        float RotationSpeed2;
        static Vector2 rays1Origin;
        /// <summary>
        /// rays2Origin is static, and every constructor rewrites it with the same value: half of
        /// LightRays02's size, (47.5, 47.5), so that sprite rotates about its centre.
        /// </summary>
        static Vector2 rays2Origin; 
            public DiceShard()
        {
            SparkleScaleModifier = 1;
            LightRays01GO.DrawRect = LightRays01;
            LightRays01GO.SetDrawOriginToCentre();
            rays2Origin = new Vector2(LightRays02.Width, LightRays02.Height);
            rays2Origin *= 0.5f;
            // The glow multiplier starts from SetLerp(true, 1, 1, 1). Its Value scales the alpha
            // of each non-status ray layer, and FadeGlow reconfigures it.
            GLowAlphaOverride = new LerpHandler_Float();
            GLowAlphaOverride.SetLerp(true, 1f, 1f, 1f);
            // Next(20, 40) times 0.01 gives a cycle speed from 0.20 to 0.39, so shards shown
            // together pulse out of step.
            CycleSpeed = Game1.Rnd.Next(20, 40);
            
            CycleSpeed *= 0.01f;
            DrawtoRectangle = true;
            DrawRect = GetRandomShardRectangle();
            // Spin speeds come out between 2.0 and 2.98 (100..149 × 0.02), and start angles
            // between 0 and 99.8 (0..499 × 0.2).
            RotationSpeed1 = Game1.Rnd.Next(100, 150);
            RotationSpeed1 *= 0.02f;
            RotationSpeed2 = Game1.Rnd.Next(100, 150);
            RotationSpeed2 *= 0.02f;
            Rotation01 = Game1.Rnd.Next(0, 500);
            Rotation01 *= 0.2f;
            Rotation02 = Game1.Rnd.Next(0, 500);
            Rotation02 *= 0.2f;
            // Next(0, 2) gives 0 or 1. Exactly one of the two speeds is negated, so the two ray
            // layers always spin in opposite directions.
            float LeftOrRight = Game1.Rnd.Next(0, 2);
            if (LeftOrRight == 0)
                RotationSpeed2 = -RotationSpeed2;
            else
                RotationSpeed1 = -RotationSpeed1;

            SetDrawOriginToCentre();
        }


        float CycleSpeed;
        public float SparkleScaleModifier;
        bool NotEnoughShards_Red_Error;
        public bool EnoughShardsGreenGood;

        LerpHandler_Float GLowAlphaOverride;
        /// <summary>
        /// Sets red without clearing the green flag. If both flags end up set, DrawRedOrGreen picks
        /// green and the normal rays are skipped.
        /// </summary>
        public void SetToRed_NotEnough()
        {
            NotEnoughShards_Red_Error = true;
        }
        /// <summary>
        /// Green clears red, so calling this after SetToRed_NotEnough leaves only the green state.
        /// </summary>
        public void SetToGreen_EnoughShards()
        {
            EnoughShardsGreenGood = true;
            NotEnoughShards_Red_Error = false;
        }
        /// <summary>
        /// Must run every frame for the rays to turn and pulse. Angles grow by speed × DeltaTime
        /// without wrapping, e.g. 2.5 × 0.016 = 0.04 per frame.
        /// </summary>
        public void UpdateDiceShard(float DeltaTime)
       
        {
            Rotation01 += RotationSpeed1 * DeltaTime;
            Rotation02 += RotationSpeed2 * DeltaTime;
            SecondaryAlpha.AlphaCycle(CycleSpeed, 1f, 0.5f);
            SecondaryAlpha.UpdateColours(DeltaTime);
            UpdateColours(DeltaTime);
            GLowAlphaOverride.UpdateLerpHandler(DeltaTime);
        }

        /// <summary>
        /// Maps a shard type to its localized name. Any value not listed falls back to a fixed
        /// literal rather than an empty string.
        /// </summary>
        internal static string GetSahrdTypeString(DiceShardType shardtype)
        {
            string Result = "";
            switch (shardtype)
            {
                case DiceShardType.normal: Result = SEngine.Localization.Localization.GetText(976); break;
                case DiceShardType.rare: Result = SEngine.Localization.Localization.GetText(977); break;
                case DiceShardType.fire: Result = SEngine.Localization.Localization.GetText(981); break;
                case DiceShardType.Forest: Result = SEngine.Localization.Localization.GetText(982); break;
                case DiceShardType.water: Result = SEngine.Localization.Localization.GetText(979); break;
                case DiceShardType.Health: Result = SEngine.Localization.Localization.GetText(980); break;
                case DiceShardType.Ultra_Rare: Result = SEngine.Localization.Localization.GetText(978); break;
                default: Result = "NULL OVER STRING"; break; 
            }
            return Result;
        }
        /// <summary>
        /// Stores the type and tints both the first ray layer and the shard itself. In the coloured
        /// cases the rays are paler than the shard, e.g. fire gives rays (1, 0.6, 0.6) and shard
        /// (1, 0.3, 0.3). The default case tints only the shard and leaves LightRays01GO's colour
        /// as it was. LightRays02 always uses fixed colours at draw time.
        /// </summary>
        public void SetDiceShardType(DiceShardType diceshardtype)
        {
            ShardType = diceshardtype;
            switch (ShardType)
            {
                case DiceShardType.normal: LightRays01GO.SetAllColours(0.8f, 0.8f, 0.8f); SetAllColours(0.5f, 0.5f, 0.5f); break; 
                case DiceShardType.rare: LightRays01GO.SetAllColours(0.9f, 0.9f, 0.9f); SetAllColours(1, 1, 1); break;
                case DiceShardType.fire: LightRays01GO.SetAllColours(1, 0.6f, 0.6f); SetAllColours(1, 0.3f, 0.3f); break;
                case DiceShardType.Forest: LightRays01GO.SetAllColours(0.7f, 1, 0.7f); SetAllColours(.4f, 1, 0.4f); break;
                case DiceShardType.water: LightRays01GO.SetAllColours(.8f, .8f, 1f); SetAllColours(0.2f, 0.2f, 1); break;
                case DiceShardType.Health: LightRays01GO.SetAllColours(0.6f, 1, 1f); SetAllColours(0.2f, 1f, 0.8f); break;
                case DiceShardType.Ultra_Rare: LightRays01GO.SetAllColours(1, 1, 1); SetAllColours(1, 1, 1); break;
                default:  SetAllColours(1f, 1, 1); break;
            }
        }
        /// <summary>
        /// Random.Next(0, 6) returns 0 to 5, so each of the six shard rectangles has an equal
        /// chance and this call does not reach the default case.
        /// </summary>
        internal static Rectangle GetRandomShardRectangle()
        {
            switch (Game1.Rnd.Next(0, 6))
            {
                case 0: return new Rectangle(240, 4, 15, 14); 
                case 1: return new Rectangle(256, 6, 13, 9); 
                case 2: return new Rectangle(271, 4, 12, 16); 
                case 3: return new Rectangle(285, 6, 17, 14); 
                case 4: return new Rectangle(304, 5, 11, 11); 
                case 5: return new Rectangle(317, 4, 10, 12); 

                default: return new Rectangle(1, 1, 1, 1); 
            }
        }
        /// <summary>
        /// Overwrites the object's own vLocation, fAlpha and scale, converting the world point and
        /// scale through the world offset and zoom (WorldOriginandScale.Z). These values stay after
        /// the call and apply to later DrawDiceShard calls that don't reset them.
        /// </summary>
        public void WorldDrawAsLootDrop(Vector2 OverrideWordLocation, SpriteBatch pointspritebatch, Texture2D SpriteSheet, float _scale,float OverrideAlpha)
        {

            vLocation = Game1.TranslateLocationToWorldOffsetandScale(OverrideWordLocation);
            fAlpha = OverrideAlpha;
            scale = Game1.Rescale(_scale * Game1.WorldOriginandScale.Z);
            DrawDiceShard(pointspritebatch, SpriteSheet, false, Vector2.Zero);
        }

        public void FadeGlow()
        {
            GLowAlphaOverride.SetLerp(false, .1f, 1, 1);
        }
        /// <summary>
        /// Same as the five-argument overload, with the selected flash turned off.
        /// </summary>
        public void DrawDiceShard(SpriteBatch pointspritebatch, Texture2D SpriteSheet, bool OverrideWithLocked,Vector2 Offset)
        {
            DrawDiceShard(pointspritebatch, SpriteSheet, OverrideWithLocked,Offset, false);

        }
        /// <summary>
        /// Draws back to front: status rays first, then the larger 0.6-scale goldenrod layers, then
        /// the 0.45-scale layers, and the shard last on top.
        /// </summary>
        public void DrawDiceShard(SpriteBatch pointspritebatch, Texture2D SpriteSheet, bool OverrideWithLocked, Vector2 Offset,bool drawFlashingForSelected)
        {
            // Locked shards show no normal rays. They draw status rays only when the not-enough
            // flag is set, then a dark grey shard at 90% of fAlpha.
            if(OverrideWithLocked)
                {
                if(NotEnoughShards_Red_Error)
                {
                    DrawRedOrGreen(pointspritebatch, SpriteSheet, Offset, false);
                    
                }

                Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale, 0,true, DrawRect, 0.9f * fAlpha,new Color(0.2f,0.2f,0.2f));

            }
            else
            {
                float FlashingScaleModification = 1;
                if(drawFlashingForSelected)
                {
                    FlashingScaleModification = 1.5f;
                }
                // Flashing forces this status layer on and makes it green, even when neither flag
                // is set.
                if (NotEnoughShards_Red_Error || EnoughShardsGreenGood||drawFlashingForSelected)
                {
                    DrawRedOrGreen(pointspritebatch, SpriteSheet, Offset, drawFlashingForSelected);
               
                }
                // Normal rays appear when no status flag is set, or whenever the shard is
                // flashing. With a flag set and flashing on, both status and normal rays are
                // drawn.
                if(!NotEnoughShards_Red_Error && !EnoughShardsGreenGood ||drawFlashingForSelected)
                {
                    // Ultra_Rare adds a counter-rotating goldenrod copy of the first ray sprite.
                    // Rare and Ultra_Rare both add a goldenrod copy of the second. These copies
                    // use 0.6 scale instead of 0.45.
                    if (ShardType == DiceShardType.Ultra_Rare)
                    {
                        LightRays01GO.Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * 0.6f * SparkleScaleModifier,
                            -Rotation01, true, LightRays01GO.DrawRect, SecondaryAlpha.fAlpha * fAlpha * GLowAlphaOverride.Value,
                          Color.Goldenrod, LightRays01GO.DrawOrigin);

                        
                    }
                    if (ShardType == DiceShardType.rare || ShardType == DiceShardType.Ultra_Rare)
                    {
                        Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * 0.6f * SparkleScaleModifier,
                      -Rotation02, true, LightRays02, SecondaryAlpha.fAlpha * fAlpha * GLowAlphaOverride.Value,
                      Color.Goldenrod, rays2Origin);
                    }
                        
                    // Only this layer grows with the selected flash, by a factor of 1.5.
                    LightRays01GO.Draw(pointspritebatch, SpriteSheet, vLocation + Offset, FlashingScaleModification* scale * .45f*SparkleScaleModifier,
                        Rotation01, true, LightRays01GO.DrawRect, SecondaryAlpha.fAlpha * fAlpha*GLowAlphaOverride.Value,
                        LightRays01GO.GetColour(), LightRays01GO.DrawOrigin);


                    
                    Draw(pointspritebatch, SpriteSheet, vLocation+Offset, scale * .45f*SparkleScaleModifier, Rotation02, true, LightRays02, SecondaryAlpha.fAlpha * fAlpha*GLowAlphaOverride.Value,
                        Color.White, rays2Origin);

                }


                

                // A selected shard is drawn twice at 1.2× scale: once at half alpha and once with
                // alpha taken from the shared fast flash, so it pulses over a steady base.
                if (drawFlashingForSelected)
                {
                    Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * 1.2f, 0, true, DrawRect, fAlpha*0.5f, GetColour());
                    Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * 1.2f, 0, true, DrawRect, fAlpha * CharacterSelect.FastFlashingForSelect.fRed, GetColour());
                }
                else
                {
                    Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale, 0, true, DrawRect, fAlpha, GetColour());
                }

            }

        }

        /// <summary>
        /// Status rays use the same 0.45 scale and angles as the normal layers but ignore
        /// SecondaryAlpha and the glow multiplier. Red uses 0.7 of fAlpha and green uses 0.8.
        /// </summary>
        public void DrawRedOrGreen(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset, bool ForceGreen)
        {
            
            Color RedOrGreen = Color.Red;
            float Alpha = 0.7f;
            if(EnoughShardsGreenGood||ForceGreen)
            {
                RedOrGreen = Color.Green;
                Alpha = 0.8f;
            }

            LightRays01GO.Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * .45f*SparkleScaleModifier,
                                   Rotation01, true, LightRays01GO.DrawRect, fAlpha * Alpha, RedOrGreen, LightRays01GO.DrawOrigin);
            Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * .45f*SparkleScaleModifier, Rotation02, true, LightRays02, Alpha * fAlpha,
                RedOrGreen, rays2Origin);

        }
    }
}
