/*
 * Turns drag input into a scroll offset with momentum and soft edges. UpdateScrollBehaviour is
 * called each frame with the drag state. While dragging, the drag distance is applied to Offset
 * and kept as the velocity. After release, the velocity decays by friction until it drops below 1
 * on both axes or a finger touches the screen. ApplyValue moves Offset only on the allowed axes,
 * scales the movement down inside a fall-off band near ScrollStart and ScrollEnd, and then clamps
 * X to that range.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace PixelDice
{
    class ScrollBahviour
    {
        /// <summary>
        /// RestrictToVertical means only Y scrolls and RestrictToHorizontal means only X scrolls;
        /// after construction both are never true at once.
        /// </summary>
        bool RestrictToVertical = true;
        bool RestrictToHorizontal = true;
        public Vector2 Offset;
        Vector2 Velocity;
        float Friction = 0.95f;

        public bool ScrollingIsActive;

        /// <summary>
        /// ScrollStart and ScrollEnd bound Offset; FallOffDistance is the width, per axis, of the
        /// band inside each bound where movement is damped.
        /// </summary>
        Vector2 ScrollStart, ScrollEnd, FallOffDistance;

        
        
        public ScrollBahviour(bool restrictToHorizontal, bool restrictToVertical, Vector2 scrollstart,Vector2 scrollEnd,Vector2 falloff)
        {
            FallOffDistance = falloff;
            ScrollStart = scrollstart;
            ScrollEnd = scrollEnd;

            RestrictToVertical = restrictToVertical;
            RestrictToHorizontal = restrictToHorizontal;
            

            // Setting both flags would allow no axis at all, so that combination is turned into
            // free movement on both axes.
            if(RestrictToHorizontal == true && RestrictToVertical == true)
            {
                RestrictToVertical = false;
                RestrictToHorizontal = false;
            }
        }

        //Dragdistance is the distance the finger/mouse has moved since scrolling began...
        public void UpdateScrollBehaviour(bool DragActive, Vector2 DragDistance, Vector2[] MultitouchTapArray, float DeltaTime)
        {
            // Scrolling starts on the first frame with an active drag. ScrollingIsActive is
            // cleared only when a finger touches down while the velocity is non-zero.
            if (ScrollingIsActive == false)
            {
                if (DragActive == true)
                {
                    ScrollingIsActive = true;
                }
                
            }


            if (ScrollingIsActive == true)
            {
                if (DragActive == true)
                {
                    ApplyValue(DragDistance);

                    
                    // Only the restricted axis of Velocity is written, so the other component
                    // keeps whatever value it had.
                    if (RestrictToVertical == true)
                    {
                        Velocity.Y = DragDistance.Y;
                    }
                    else if (RestrictToHorizontal == true)
                    {
                        Velocity.X = DragDistance.X;
                    }
                    else
                    {
                        Velocity = DragDistance;
                    }

                }
                else //if not Dragging...
                {

                    if (Velocity != Vector2.Zero)
                    {
                        bool FingerOnScreen = false;
                        // Entries with negative X mark free touch slots; any non-negative X counts
                        // as a finger on the screen.
                        for (int i = 0; i < MultitouchTapArray.Length; i++)
                        {
                            if (MultitouchTapArray[i].X >= 0)
                            {
                                FingerOnScreen = true;
                            }
                        }
                        if (FingerOnScreen == false) 
                        {
                            //If Friction goes greater than 1, we start getting intense asccellerations at the end of the movement, otherwise it's pretty smoooooth....
                            float GetFriction = DeltaTime * 60.66666f;
                            GetFriction *= Friction;
                            // At 60 fps the factor is 1.011 × 0.95 ≈ 0.96; at 30 fps it would be
                            // about 1.92, so the fixed 0.95 is used instead to keep the velocity
                            // shrinking.
                            if (GetFriction < 1)
                            {
                                Velocity *= GetFriction;
                            }
                            else
                            {
                                Velocity *= 0.95f;
                            }

                            //if cooridinates get within a few pixels we're inaccurate enough to just call it a day...
                            float StopThreshhold = 1;
                            // Once both components are under 1, the velocity is zeroed; ApplyValue
                            // then runs with a zero vector, which only reapplies the X clamp.
                            if (Math.Abs(Velocity.X) < StopThreshhold && Math.Abs(Velocity.Y) < StopThreshhold)
                            {
                                Velocity = Vector2.Zero;
                            }
                            ApplyValue(Velocity);
                        }
                        else
                        {
                            //stop scrolling if a finger goes on the screen
                            Velocity = Vector2.Zero;
                            
                            // A touch during momentum both halts it and ends the scroll, so the
                            // next drag starts from rest.
                            ScrollingIsActive = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Inside a fall-off band, movement toward the near bound is multiplied by the distance
        /// left to that bound over the band width. Example: ScrollStart.Y 0, fall-off 100, Offset.Y
        /// 50 and drag -10: the factor is (0 - 50) / 100 = -0.5, so Offset.Y -= -10 × -0.5 and ends
        /// at 45, five units toward the start.
        /// </summary>
        void ApplyValue(Vector2 DragDistance)
        {
            // When both axes are free, both branches below run, so X and Y are both moved by the
            // drag.
            if (RestrictToVertical == true || (RestrictToHorizontal == false && RestrictToVertical == false))
            {
                // Damping applies only when moving toward the bound; dragging away from it inside
                // the band moves at full speed.
                if (Offset.Y < ScrollStart.Y + FallOffDistance.Y && DragDistance.Y < 0)
                {
                    float VerticalFallOffScrollDistance = ScrollStart.Y - Offset.Y;
                    Offset.Y -= GetValueFromFallOff(DragDistance.Y, VerticalFallOffScrollDistance, FallOffDistance.Y);
                }
                else if (Offset.Y > ScrollEnd.Y - FallOffDistance.Y && DragDistance.Y > 0)
                {
                    float VerticalFallOffScrollDistance = ScrollEnd.Y - Offset.Y;
                    Offset.Y += GetValueFromFallOff(DragDistance.Y, VerticalFallOffScrollDistance, FallOffDistance.Y);                    
                }
                else
                {
                    Offset.Y += DragDistance.Y;
                }
            }
            if (RestrictToHorizontal == true || (RestrictToHorizontal == false && RestrictToVertical == false))
            {
                if (Offset.X < ScrollStart.X + FallOffDistance.X && DragDistance.X < 0)
                {
                    float HorizontalFallOffScrollDistance = ScrollStart.X - Offset.X;
                    Offset.X -= GetValueFromFallOff(DragDistance.X, HorizontalFallOffScrollDistance, FallOffDistance.X);
                }
                else if (Offset.X > ScrollEnd.X - FallOffDistance.X && DragDistance.X > 0)
                {
                    float HorizontalFallOffScrollDistance = ScrollEnd.X - Offset.X;
                    Offset.X += GetValueFromFallOff(DragDistance.X, HorizontalFallOffScrollDistance, FallOffDistance.X);
                }
                else
                {
                    Offset.X += DragDistance.X;
                }

            }

            // Only X is hard-clamped here; Y is held back only by the fall-off scaling above.
            if (Offset.X < ScrollStart.X)
            {
                Offset.X = ScrollStart.X;
            }
            else if (Offset.X > ScrollEnd.X)
            {
                Offset.X = ScrollEnd.X;
            }
        }


        /// <summary>
        /// Returns Force × PoisitionTowardsFallOff / FallOffWidth_FromZero; the factor shrinks
        /// toward 0 as the position reaches the bound.
        /// </summary>
        float GetValueFromFallOff(float Force, float PoisitionTowardsFallOff, float FallOffWidth_FromZero)
        {
            //Force is scaled by how far the position is towards the fall off zone
            float ConversionFactor = PoisitionTowardsFallOff / FallOffWidth_FromZero;
            Force *= ConversionFactor;

            return Force;
        }
    }
}
