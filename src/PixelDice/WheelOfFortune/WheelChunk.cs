/*
 * Represents one of the eight wheel segments and the reward it holds. The constructor sets the
 * Gold or UncutDice amount and the base colour from the outcome. It then picks one of three
 * sprites and a mirroring by index, so eight segments come from three images, and moves the
 * outcome icon out from the centre. SpinGame calls LightUp and Delight as the highlight passes,
 * UpdateWheelChunk advances the colour fade, and DrawWheelChunk paints the segment, then its icon,
 * at the same point.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.WheelOfFortune
{
    class WheelChunk : GameObject
    {
        /// <summary>
        /// Position 0 to 7 around the wheel; it selects the sprite, the mirroring and the icon
        /// offset.
        /// </summary>
        int Index;
        /// <summary>
        /// Per-axis sign for the sprite; a -1 component mirrors that axis when drawn.
        /// </summary>
        Vector2 DrawScale;
        Vector3 BaseColour;
        Vector3 SuperGlow;

        /// <summary>
        /// Reward amounts read by SpinGame when this segment wins; both stay 0 for outcomes other
        /// than Gold and UncutDice.
        /// </summary>
        public int Gold;
        public int UncutDice;
        public WheelOutcome wheeloutcome;

        ObjectiveIcon icon;


        public WheelChunk(int _Index,float _scale, WheelOutcome _wheeloutcome)
        {
            Gold = 0;
            UncutDice = 0;

            wheeloutcome = _wheeloutcome;

            BaseColour = new Vector3(0.2f, 0.2f, 0.7f);

            icon = new ObjectiveIcon();
            icon.SetObjectiveIconDrawType(wheeloutcome);
            icon.scale = _scale;
            icon.SetDrawOriginToCentre();

            if (wheeloutcome == WheelOutcome.Gold)
            {
                // Gold is always a multiple of 10 from 10 to 290: a roll of 17 gives 170, while a
                // roll of 0 re-rolls from 1 to 9, so 0 then 4 gives 40.
                Gold = Game1.Rnd.Next(0, 30);
                if(Gold == 0)
                {
                    Gold = Game1.Rnd.Next(1, 10);
                    Gold *= 10;
                    
                }
                else
                {
                    Gold *= 10;
                    
                }

                
                // Colour channels are written as 0-255 values divided by 255 to get 0-1 values.
                BaseColour = new Vector3(187f / 255f, 128f / 255f, 64f / 255f);
            }

            if (wheeloutcome == WheelOutcome.Nothing)
            {
                BaseColour = new Vector3(207f / 255f, 28f / 255f, 28f / 255f);
            }

            if (wheeloutcome == WheelOutcome.ReSpin)
            {
                BaseColour = new Vector3(62f / 255f, 202f / 255f, 43f / 255f);
            }

            if (wheeloutcome == WheelOutcome.Stamina)
            {
                BaseColour = new Vector3(127f / 255f, 219f / 255f, 236f / 255f);
            }

            if (wheeloutcome == WheelOutcome.UncutDice)
            {

                UncutDice = 1;
                BaseColour = new Vector3(1f, 215f / 255f, 0f);
            }


            // Without a matching outcome, the segment keeps the default blue set above.
            SetAllColours(BaseColour.X, BaseColour.Y, BaseColour.Z);

            scale = _scale;
            Index = _Index;

            DrawScale = new Vector2(1, 1);

            // Segments 0 and 4 share one sprite, with segment 0 flipped vertically.
            if (Index == 0 || Index == 4)
            {
                DrawRect = new Rectangle(418, 861, 55, 72);

                DrawOrigin = new Vector2(28, -5);
                if (Index == 0)
                {
                    DrawScale = new Vector2(1, -1);
                }

                if (Index == 4)
                {
                    DrawScale = new Vector2(1, 1);
                }

            }
            else
            {
                // The four diagonal segments share one sprite and differ only in the signs of
                // DrawScale.
                if (Index == 1 || Index == 3 || Index == 5 || Index == 7)
                {
                    DrawRect = new Rectangle(418, 738, 65, 65);

                    DrawOrigin = new Vector2(69, -5);

                    if (Index == 1)
                    {
                        DrawScale = new Vector2(-1, -1);

                    }
                    else if (Index == 3)
                    {
                        DrawScale = new Vector2(-1, 1);
                    }
                    else if (Index == 5)
                    {
                        DrawScale = new Vector2(1, 1);
                    }
                    else if (Index == 7)
                    {
                        DrawScale = new Vector2(1, -1);
                    }
                }//End of  if(Index == 1 || Index == 3 || Index == 5 || Index ==7)
                else
                {
                    // Segments 2 and 6 share a third sprite, with segment 2 mirrored horizontally.
                    if (Index == 2 || Index == 6)
                    {
                        DrawScale = new Vector2(1, 1);
                        DrawRect = new Rectangle(418, 804, 72, 56);
                        DrawOrigin = new Vector2(76, 28);
                        if (Index == 2)
                        {
                            DrawScale = new Vector2(-1, 1);
                        }

                    }//End of if(Index == 2 || Index == 6)
                }//End of  if(Index == 1 || Index == 3 || Index == 5 || Index ==7)

            }

            //Lighten Base Colour To Create Super Glowing Colours

            SuperGlow = new Vector3(BaseColour.X , BaseColour.Y , BaseColour.Z);
            SuperGlow.Normalize();
            SuperGlow *= 0.2f;
            SuperGlow += new Vector3(8f, 0.8f, 0.8f);

            float PushOutAmont = 40;

            // Straight segments move the icon's origin 55 along one axis and diagonal segments
            // move it 40 along both. Since the icon is drawn at the segment's own location,
            // changing its origin is what moves it out from the centre.
            if (Index == 0)
            {
                icon.DrawOrigin.Y += 55f;
            }
            else if (Index == 4)
            {
                icon.DrawOrigin.Y -= 55f;
            }
            else if (Index == 2)
            {
                icon.DrawOrigin.X -= 55f;
            }
            else if (Index == 6)
            {
                icon.DrawOrigin.X += 55f;
            }
            else if(Index == 1)
            {
                icon.DrawOrigin.Y += PushOutAmont;
                icon.DrawOrigin.X -= PushOutAmont;
            }
            else if (Index == 3)
            {
                icon.DrawOrigin.Y -= PushOutAmont;
                icon.DrawOrigin.X -= PushOutAmont;
            }
            else if (Index == 5)
            {
                icon.DrawOrigin.Y -= PushOutAmont;
                icon.DrawOrigin.X += PushOutAmont;
            }
            else if(Index == 7)
            {
                icon.DrawOrigin.Y += PushOutAmont;
                icon.DrawOrigin.X += PushOutAmont;
            }

            // Uncut dice icons are pulled back by 15, or by 12 per axis on diagonals, in the
            // direction opposite to the shift above.
            if(_wheeloutcome == WheelOutcome.UncutDice)
            {
                if (Index == 0)
                {
                    icon.DrawOrigin.Y -= 15;
                }
                else if (Index == 4)
                {
                    icon.DrawOrigin.Y += 15;
                }
                else if (Index == 2)
                {
                    icon.DrawOrigin.X += 15f;
                }
                else if (Index == 6)
                {
                    icon.DrawOrigin.X -= 15f;
                }
                else if (Index == 1)
                {
                    icon.DrawOrigin.Y -= 12;
                    icon.DrawOrigin.X += 12;
                }
                else if (Index == 3)
                {
                    icon.DrawOrigin.Y += 12;
                    icon.DrawOrigin.X += 12;
                }
                else if (Index == 5)
                {
                    icon.DrawOrigin.Y += 12;
                    icon.DrawOrigin.X -= 12;
                }
                else if (Index == 7)
                {
                    icon.DrawOrigin.Y -= 12;
                    icon.DrawOrigin.X -= 12;
                }
            }//End of    if (_wheeloutcome == WheelOutcome.UncutDice)

            // Origin and scale are multiplied together, so the icon's offset grows or shrinks with
            // its size.
            icon.DrawOrigin *= SEngine.Sengine.UltraWideSreenDownardsMultiplier;
            icon.scale *= SEngine.Sengine.UltraWideSreenDownardsMultiplier;
        }//End of public WheelChunk(int _Index, float _scale, WheelOutcome _wheeloutcome)

        public void LightUp()
        {
            SetAllColours(SuperGlow.X, SuperGlow.Y, SuperGlow.Z);

        }

        public void Delight()
        {
            // Skipped when the target red already equals the base red, so a segment that is
            // already dimming or dim isn't restarted.
            if (fTargetRed != BaseColour.X)
            {
                SetColours(true, 0.1f, 0, 0, 0, BaseColour.X, BaseColour.Y, BaseColour.Z);
            }
           
        }
        public void UpdateWheelChunk(float DeltaTime)
        {
            UpdateColours(DeltaTime);
            

        }

        public void DrawWheelChunk(SpriteBatch pointspritebatch,Texture2D HUDSheet, Vector2 Offset)
        {
            // The flip signs, wheel scale and screen ratio multiply together, so the mirroring set
            // in the constructor survives scaling.
            Draw(pointspritebatch, HUDSheet, vLocation + Offset, DrawScale*scale*Game1.ScreenRatioUpwardsMultiplier,0,true,DrawRect, fAlpha,GetColour());

            icon.DrawObjectiveIcon(pointspritebatch, HUDSheet, vLocation + Offset, wheeloutcome, false);
        }
    }//End of class WheelChunk
}//End of namespace PixelDice.WheelOfFortune
