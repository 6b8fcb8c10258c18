/*
 * One animated die in a column of the reveal grid. It drops into place with a
 * VerticalBounceController after a delay based on its index, and can cross-fade between the normal
 * and frozen sprite cells or be thrown away when lost. The frozen sprite is the cell just right of
 * the normal one, at x = 862 + width + 1. Update advances the timers and fade, and Draw layers
 * both sprites during a transition.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;


namespace PixelDice.PVP_Mode.TrophyDiceProgressReveal
{
    internal class DiceInDiceStack : GameObject
    {

        float SpawnDelay;
        LerpHandler_Float lerper;
        float Speed;
        float Offset;
        public bool Frozen;
        VerticalBounceController bouncer;

        //defrosting
        Vector2 LateralOffset;

        bool Defrosting;
        bool Freezing;
        float DefrostAlpha;
        float DefrostSpawnDelay;

        //loosing dice
        float ExplodeDelay;
        bool Exploding;

        public DiceInDiceStack(int Index, Vector2 RowWidthAndHeight,      float XPosition,int NumberOfDIceInFullColumn, bool _Frozen)
        {
            Freezing = false;
            Defrosting = false;
            Exploding = false;
            DefrostAlpha = 1;
            // Picks one of two sprite rows at random for variety.
            int RndNumberCount = Game1.Rnd.Next(0, 2);
            if (RndNumberCount == 0)
            {
                DrawRect = new Rectangle(862, 390, 17, 22);
            }
            if (RndNumberCount == 1)
            {
                DrawRect = new Rectangle(862, 414, 17, 22);
            }

            SetDrawOriginToCentre();
            DrawOrigin.Y = DrawRect.Height;

            SpawnDelay = Index;
            SpawnDelay *= 0.05f;

            bouncer = new VerticalBounceController();
            bouncer.SetUp_DropItem(1, 1, 0.1f, new Vector2(0, -768), new Vector2(0, 10), 0, 0, 0.4f);
            // Scales each die so a full column fits the row height. Example: 400 / 20 = 20 units
            // per die, so the scale is 20 / 22.
            scale = (RowWidthAndHeight.Y / NumberOfDIceInFullColumn) / DrawRect.Height;
            float TotalRectHeight = DrawRect.Height * scale;
            TotalRectHeight = RowWidthAndHeight.Y - TotalRectHeight;
            // Vertical spacing is the height left after one die, shared per slot: (400 - 20) / 20
            // = 19, so a die with index i sits at y = 550 - 19 * i.
            TotalRectHeight = TotalRectHeight / NumberOfDIceInFullColumn;
            vLocation = new Vector2(XPosition, 550 - (TotalRectHeight * Index));
            Frozen = _Frozen;
            if(Frozen == true)
            {
                DrawRect.X = 862 + DrawRect.Width + 1;
            }
        }

        public void Defrost(int IndexOfDefrost)
        {
            if (this.Frozen == true)
            {
                DefrostSpawnDelay = IndexOfDefrost;
                DefrostSpawnDelay *= 0.01f;
                Defrosting = true;
                Frozen = false;
            }
        }
        public void Freeze(int IndexOfDefrost)
        {
            if (Frozen == false)
            {
                DefrostSpawnDelay = IndexOfDefrost;
                DefrostSpawnDelay *= 0.01f;
                // Freezing waits an extra second beyond the per-die stagger.
                DefrostSpawnDelay++;
                Defrosting = false;
                Freezing = true;
                Frozen = false;
                DefrostAlpha = 1;
                DrawRect.X = 862 + DrawRect.Width + 1;
            }
        }

        /// <summary>
        /// Restarts the bouncer with a random sideways and upward throw and sets a floor of 1000,
        /// so the die falls off screen while fading.
        /// </summary>
        public void LooseThisDce(int IndexOfDefrost)
        {
            bouncer.SetUp_DropItem(1, 1, 0, Vector2.Zero, new Vector2(Game1.Rnd.Next(-100, 100), Game1.Rnd.Next(-100, 30)) * 0.5f, 0.5f, 0, 1);
            bouncer.SetFlootHeight(1000);
            DefrostSpawnDelay = IndexOfDefrost;
            DefrostSpawnDelay *= 0.01f;
            Exploding = true;
            SetAlpha(true, 1, 1, 0);
        }
        public void UpdateDiceInStack(float DeltaTime)
        { 
            
            if (SpawnDelay > 0)
            {
                SpawnDelay -= DeltaTime;
            }
            if (SpawnDelay <= 0)
            {
                // Any overshoot past zero delay is added to this frame's step, so the timing is
                // not lost.
                bouncer.UpdateBouncer(DeltaTime + -SpawnDelay);
                
                SpawnDelay = 0;
            }

            if (Defrosting == true || Freezing == true)
            {
                if (DefrostSpawnDelay > 0)
                {
                    DefrostSpawnDelay -= DeltaTime;
                }
                if (DefrostSpawnDelay <= 0)
                {
                    // The alpha fades at 2 per second, so a transition lasts 0.5 s after its
                    // delay.
                    DefrostAlpha -= (DeltaTime + -DefrostSpawnDelay) * 2;
                    DefrostAlpha = Math.Max(0, DefrostAlpha);
                }
                if (DefrostAlpha == 0)
                {
                    if (Defrosting == true)
                    {
                        DrawRect.X = 862;
                    }
                    else if (Freezing == true)
                    {
                        DrawRect.X = 862 + (DrawRect.Width + 1);
                    }
                    Defrosting = false;
                    Freezing = false;
                }   
            }
        }
        public void DrawDiceInStack(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset)
        {
            // Dice still above y = -8, such as those dropping in, are not drawn.
            if (vLocation.Y + bouncer.Position.Y > -8)
            {
                // During a transition, the target sprite is drawn at full alpha and the old sprite
                // on top at the fading alpha.
                if (Defrosting == true || Freezing == true)
                {
                    if (Defrosting == true)
                    {
                        DrawRect.X = 862;
                    }
                    else
                    {
                        DrawRect.X = 862 + DrawRect.Width + 1;
                    }
                    Draw(pointspritebatch, SpriteSheet, Offset + vLocation + bouncer.Position + LateralOffset, scale, 0, true, DrawRect, fAlpha, GetColour());
                    float FrozenAlpha = DefrostAlpha;
                    if (Defrosting == true)
                    {
                        DrawRect.X = 862 + DrawRect.Width + 1;
                    }
                    else
                    {
                        DrawRect.X = 862;
                    }
                    Draw(pointspritebatch, SpriteSheet, Offset + vLocation + bouncer.Position + LateralOffset, scale, 0, true, DrawRect, fAlpha * FrozenAlpha, GetColour());
                }
                else
                {
                
                    Draw(pointspritebatch, SpriteSheet, Offset + vLocation + bouncer.Position + LateralOffset, scale, 0, true);
                }
            }
        }
    }
}
