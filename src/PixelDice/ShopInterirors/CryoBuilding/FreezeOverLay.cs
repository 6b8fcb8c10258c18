/*
 * Runs the full-screen result scene shown after a monster is frozen, defrosted or swapped, drawn
 * over a white-pixel rectangle stretched to the reference screen. The caller first sets up the
 * monsters involved with SetFreezingMonster and/or SetDefrostingMonster, then calls
 * UpdateFreezeOverLay and DrawFreezeOverlay each frame. A running timer plays fixed stages: colour
 * updates from 0.3 s and 0.8 s, a particle fade at 1.1 s, and a recolour with sliding captions at
 * 1.5 s. From 2.5 s a tap starts a fade-out, and the update returns true once the background alpha
 * reaches zero.
 */
using System;
using SEngine.Localization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Input = Microsoft.Xna.Framework.Input;

namespace PixelDice.ShopInterirors.CryoBuilding
{
    class FreezeOverLay:GameObject
    {
        /// <summary>
        /// Updated every frame, told to fade once at 1.1 s and drawn last, on top of the monsters
        /// and captions.
        /// </summary>
        ParticleEffect particleeffect;

        //Draw
        GameObject FreezeMonster;
        GameObject FreezeMonsterOverlay;
        GameObject DefrostMonster;
        GameObject DefrostMonsterOverlay;
        /// <summary>
        /// Kept so that the defrost overlay can be tinted back to this colour at 1.5 s, after
        /// SetDefrostingMonster darkened it to 5%.
        /// </summary>
        Vector3 OriginalOverlayColourForDefrostingMonster;
        /// <summary>
        /// Seconds since the first update; every staged step and the 2.5 s tap lock are read from
        /// it.
        /// </summary>
        float ScreenTimer;
        /// <summary>
        /// One-shot guards, so the particle fade and the 1.5 s recolour start only once even though
        /// the timer keeps passing their thresholds.
        /// </summary>
        bool StartedParticleDeath;
        bool startedToBlue;

        
        /// <summary>
        /// Vertical offset added to the captions; it holds at -768 so the top caption sits at 100 +
        /// (-768) = -668, above the screen, until 1.5 s lets it slide to 0.
        /// </summary>
        LerpHandler_Float TextLerper;

        /// <summary>
        /// True only when the matching Set method got a secondary colour, so a missing secondary
        /// layer is never drawn.
        /// </summary>
        bool DrawFreezeOverlaybool;
        bool DrawNormalOverlaybool;

        bool Exiting;

        string FreezeMonsterName;
        string DeFrostMonsterName;

        /// <summary>
        /// Freeze and defrost each show one monster and one caption; swap shows both monsters side
        /// by side with a caption at the top and bottom.
        /// </summary>
        bool IsFreeze;
        bool IsSwap;
        bool IsDefrost;

        public FreezeOverLay(bool _IsFreeze,bool _IsSwap,bool _IsDefrost)
        {
            IsFreeze = _IsFreeze;
            IsSwap = _IsSwap;
            IsDefrost = _IsDefrost;

            Exiting = false;
            StartedParticleDeath = false;
            particleeffect = new ParticleEffect();
            DrawRect = Game1.WhitePixelRect;
            SetAlpha(false, 1, 0, 1);

            TextLerper = new LerpHandler_Float();
            TextLerper.SetLerp(true, -768, -768, 3);
        }
        /// <summary>
        /// Must run before updating or drawing when IsFreeze or IsSwap is set, because those paths
        /// read FreezeMonster without a null check.
        /// </summary>
        public void SetFreezingMonster(Rectangle CharacterToFreezeDrawRect,Vector3 SecondaryColourForFreezingCharacter,int FreezingMonsterID)
        {
            DrawFreezeOverlaybool = false;
           

            FreezeMonsterName = "";
            FreezeMonsterName = MonsterData.monstersdataobjects[FreezingMonsterID].Name;
            FreezeMonster = new GameObject();
            FreezeMonster.DrawRect = CharacterToFreezeDrawRect;
            // Rectangle sizes are ints, so this is integer division: a 64 x 48 frame gives min(6,
            // 8) = 6.
            FreezeMonster.scale = Math.Min(400 / FreezeMonster.DrawRect.Width, 400 / FreezeMonster.DrawRect.Height);
           
            FreezeMonster.SetDrawOriginToCentre();

            FreezeMonster.vLocation = Game1.ReferenceScreenRes * 0.5f;

            // A negative X in the secondary colour means the monster has no secondary layer, so no
            // overlay is made and the draw flag stays false.
            if (SecondaryColourForFreezingCharacter.X >= 0)
            {
                DrawFreezeOverlaybool = true;

                FreezeMonsterOverlay = new GameObject();
                FreezeMonsterOverlay.DrawRect = FreezeMonster.DrawRect;
                FreezeMonsterOverlay.DrawOrigin = FreezeMonster.DrawOrigin;
                // The secondary layer is read from the sprite-sheet frame right of the character's
                // frame, past a one-pixel gap, and shares its origin, position and scale.
                FreezeMonsterOverlay.DrawRect.X += FreezeMonsterOverlay.DrawRect.Width + 1;
                FreezeMonsterOverlay.SetAllColours(SecondaryColourForFreezingCharacter.X, SecondaryColourForFreezingCharacter.Y, SecondaryColourForFreezingCharacter.Z);
                FreezeMonsterOverlay.vLocation = FreezeMonster.vLocation;
                FreezeMonsterOverlay.scale = FreezeMonster.scale;
            }
            

            FreezeMonster.SetAlpha(false, 1, 0, 1);

            
        }
        /// <summary>
        /// Must run before updating or drawing when IsDefrost or IsSwap is set; the monster starts
        /// tinted blue (0.05, 0.05, 1) and is restored at 1.5 s.
        /// </summary>
        public void SetDefrostingMonster(Rectangle CharacterToDefrostDrawRect, Vector3 SecondaryColourForDefrostCharacter, int DefrostMonsterID)
        {
            DrawNormalOverlaybool = false;

            OriginalOverlayColourForDefrostingMonster = SecondaryColourForDefrostCharacter;

            DeFrostMonsterName = "";
            DeFrostMonsterName = MonsterData.monstersdataobjects[DefrostMonsterID].Name;
            DefrostMonster = new GameObject();
            DefrostMonster.DrawRect = CharacterToDefrostDrawRect;
            DefrostMonster.scale = Math.Min(400 / DefrostMonster.DrawRect.Width, 400 / DefrostMonster.DrawRect.Height);
           
            DefrostMonster.SetDrawOriginToCentre();
            DefrostMonster.vLocation = Game1.ReferenceScreenRes * 0.5f;
            DefrostMonster.SetAllColours(0.05f, 0.05f, 1);

            if (SecondaryColourForDefrostCharacter.X >= 0)
            {
                DrawNormalOverlaybool = true;

                DefrostMonsterOverlay = new GameObject();
                DefrostMonsterOverlay.DrawRect = DefrostMonster.DrawRect;
                DefrostMonsterOverlay.DrawOrigin = DefrostMonster.DrawOrigin;
                DefrostMonsterOverlay.DrawRect.X += DefrostMonsterOverlay.DrawRect.Width + 1;
                DefrostMonsterOverlay.SetAllColours(SecondaryColourForDefrostCharacter.X, SecondaryColourForDefrostCharacter.Y, SecondaryColourForDefrostCharacter.Z);
                DefrostMonsterOverlay.vLocation = DefrostMonster.vLocation;
                // Darkens the overlay to 5% of the colour just set, e.g. (0.8, 0.4, 0.2) becomes
                // (0.04, 0.02, 0.01), to match the blue-tinted body.
                DefrostMonsterOverlay.SetAllColours(DefrostMonsterOverlay.fRed * 0.05f, DefrostMonsterOverlay.fGreen * 0.05f, DefrostMonsterOverlay.fBlue * 0.05f);
                DefrostMonsterOverlay.scale = DefrostMonster.scale;
            }
           
            DefrostMonster.SetAlpha(false, 1, 0, 1);

          
        }
        /// <summary>
        /// Returns true once the exit fade has ended; MakeSwitch is reset to false each call and is
        /// true only on the frame the exit begins.
        /// </summary>
        public bool UpdateFreezeOverLay(float DeltaTime, out bool MakeSwitch, Vector2[] MultiTouchTapArray)
        {
            
            if (IsSwap)
            {
                // The first swap update moves the two monsters from the centre to either side at
                // half scale; checking X == 512 makes this run once, since afterwards X is 256.
                if(DefrostMonster.vLocation.X == 512)
                {
                    int Width = 256;
                    DefrostMonster.vLocation.X = 512 - Width;
                    DefrostMonster.scale *= 0.5f;
                    if (DefrostMonsterOverlay != null)
                    {
                        DefrostMonsterOverlay.vLocation.X = 512 - Width;
                        DefrostMonsterOverlay.scale *= 0.5f;
                    }
                        

                    if(FreezeMonster.vLocation.X == 512)
                    {
                        FreezeMonster.vLocation.X = 512 + Width;
                        FreezeMonster.scale *= 0.5f;
                        if (FreezeMonsterOverlay != null)
                        {
                            FreezeMonsterOverlay.vLocation.X = 512 + Width;
                            FreezeMonsterOverlay.scale *= 0.5f;
                        }
                    }
                }
            }
           
            bool toReturn = false;
            MakeSwitch = false;
            particleeffect.UpdateParticleEffect(DeltaTime);

            ScreenTimer += DeltaTime;
            // The background's own colour and alpha start changing after 0.3 s, and the monsters'
            // after 0.8 s, so the screen settles first.
            if (ScreenTimer > 0.3f)
            {
                UpdateColours(DeltaTime);
            }

            if(ScreenTimer> 0.8f)
            {
                if (IsSwap || IsFreeze)
                {
                    FreezeMonster.UpdateColours(DeltaTime);
                    if (FreezeMonsterOverlay != null)
                    {
                        FreezeMonsterOverlay.UpdateColours(DeltaTime);
                    }
                }               
                if (IsSwap || IsDefrost)
                {
                    DefrostMonster.UpdateColours(DeltaTime);
                    if (DefrostMonsterOverlay != null)
                    {
                        DefrostMonsterOverlay.UpdateColours(DeltaTime);
                    }
                }
               
            }

            // At 1.1 s the particles start to fade.
            if (ScreenTimer > 1.1f && StartedParticleDeath == false)
            {
                particleeffect.StartParticleFade();
                StartedParticleDeath = true;
            }

            // At 1.5 s, once only: the background gets colour values (0.8, 0.8, 1), the monsters
            // get their new tints, and the captions start sliding in.
            if (ScreenTimer > 1.5f && startedToBlue == false)
            {
                startedToBlue = true;
                SetColours(true,2, 0, 0f, 0, 0.8f, 0.8f, 1);
                if (IsSwap||IsFreeze)
                {
                    // The frozen monster gets red and green values of 5% of its current red and
                    // keeps its blue, turning it blue-dark; its overlay gets the same treatment
                    // over a longer time value.
                    FreezeMonster.SetColours(true, 0.6f, 0, 0, 0, FreezeMonster.fRed*0.05f, FreezeMonster.fRed * 0.05f, FreezeMonster.fBlue);
                    if (FreezeMonsterOverlay != null)
                    {
                        FreezeMonsterOverlay.SetColours(true, 2, 0, 0, 0, FreezeMonsterOverlay.fRed * 0.05f, FreezeMonsterOverlay.fRed * 0.05f, FreezeMonsterOverlay.fBlue);
                    }
                }
              
                if (IsSwap || IsDefrost)
                {
                    // The defrosting monster gets (1, 1, 1), lifting its blue tint, and its
                    // overlay gets back the colour saved in SetDefrostingMonster.
                    DefrostMonster.SetColours(true, 0.6f, 0, 0, 0, 1, 1, 1);
                    if (DefrostMonsterOverlay != null)
                    {
                        DefrostMonsterOverlay.SetColours(true, 2, 0, 0, 0, OriginalOverlayColourForDefrostingMonster.X, OriginalOverlayColourForDefrostingMonster.Y, OriginalOverlayColourForDefrostingMonster.Z);
                    }
                }

                TextLerper.SetLerp(false, 0, 0, 1);
            }

            // A tap is marked by a non-negative X in the first slot; taps before 2.5 s are
            // ignored, so the scene cannot be skipped before the recolour shows.
            if (MultiTouchTapArray[0].X >= 0)
            {
                if (ScreenTimer > 2.5f)
                {
                    Exit(ref MakeSwitch);
                }
            }
            
            TextLerper.UpdateLerpHandler(DeltaTime);

          
            // Finished only after Exit has run and the fade has taken the background alpha all the
            // way to 0.
            if (Exiting == true && fAlpha == 0)
            {
                toReturn = true;
            }
            return toReturn;
        }
        /// <summary>
        /// Guarded by Exiting, so repeated taps neither restart the fades nor raise MakeSwitch
        /// again; the background and every shown monster and overlay get the same fade settings.
        /// </summary>
        void Exit(ref bool MakeSwitch)
        {
            if (Exiting == false)
            {
                MakeSwitch = true;
                Exiting = true;
                SetAlpha(true, 0.2f, 1, 0);

                if (IsSwap || IsFreeze)
                {
                    FreezeMonster.SetAlpha(true, 0.2f, 1, 0);
                    if(FreezeMonsterOverlay!=null)
                    FreezeMonsterOverlay.SetAlpha(true, 0.2f, 1, 0);
                }
                if (IsSwap || IsDefrost)
                {
                    DefrostMonster.SetAlpha(true, 0.2f, 1, 0);
                    if (DefrostMonsterOverlay != null)
                        DefrostMonsterOverlay.SetAlpha(true, 0.2f, 1, 0);
                }
            }
        }
        /// <summary>
        /// Draw order: tinted full-screen background, the monsters with their overlays, the
        /// captions, then the particles on top.
        /// </summary>
        public void DrawFreezeOverlay(SpriteBatch BlendBatch, Texture2D SpriteSheet, SpriteBatch pointspritebatch, SpriteFont GameFont)
        {
            Draw(pointspritebatch, SpriteSheet, Vector2.Zero, Game1.ReferenceScreenRes, 0, true, Game1.WhitePixelRect, fAlpha, GetColour());

            if (IsSwap || IsFreeze)
            {

                if (FreezeMonster.fAlpha > 0)
                {
                    FreezeMonster.Draw(pointspritebatch, SpriteSheet);
                     

                    if (FreezeMonsterOverlay != null && DrawFreezeOverlaybool == true)
                    {
                        // The overlay takes its monster's alpha each frame, so it appears and
                        // fades in step without its own alpha updates.
                        FreezeMonsterOverlay.fAlpha = FreezeMonster.fAlpha;
                        FreezeMonsterOverlay.Draw(pointspritebatch, SpriteSheet);
                    }
                    
                }
            }
            if (IsSwap || IsDefrost)
            {

                if (DefrostMonster.fAlpha > 0)
                {
                    DefrostMonster.Draw(pointspritebatch, SpriteSheet);
                    

                    if (DefrostMonsterOverlay != null && DrawNormalOverlaybool==true)
                    {
                        DefrostMonsterOverlay.fAlpha = DefrostMonster.fAlpha;
                        DefrostMonsterOverlay.Draw(pointspritebatch, SpriteSheet);
                    }
                }
            }

            

            if(IsFreeze||IsSwap)
            {
                // With a lerp value from -768 to 0, the top caption moves from y = -668 to y =
                // 100.
                TextFunctions.DrawJustifiedText(FreezeMonsterName + " Is in Stasis", 5, new Vector2(512, 100+TextLerper.Value), new Color(0.4f, 0.4f, 0.7f), CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, true, true);
            }
            else if(IsDefrost)
            {
                TextFunctions.DrawJustifiedText(DeFrostMonsterName + " Is Defrosted", 5, new Vector2(512, 100+TextLerper.Value), new Color(0.4f, 0.4f, 0.7f), CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, true, true);
            }
            // The swap caption is mirrored from the bottom edge, so as the value goes to 0 it
            // slides up from below to 100 above the bottom while the top one slides down.
            if (IsSwap)
            {
                TextFunctions.DrawJustifiedText(DeFrostMonsterName + " Is Defrosted", 5, new Vector2(512, Game1.ReferenceScreenRes.Y - 100 - TextLerper.Value), new Color(0.4f, 0.4f, 0.7f), CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, true, true);
            }
            particleeffect.DrawParticleEffect(pointspritebatch, SpriteSheet);

            
        }
    }
}
