/*
 * Turns one frame of touch positions into drag values written back through the ref parameters: the
 * movement since last frame, its length as a speed, the offset from where the touch began, and a
 * running total of distance dragged. A negative X marks a missing position. If the touch is absent
 * or sits exactly on its start point, the drag state resets. This method never writes
 * TouchStartLocation or TouchLocationLastFrame.
 */
using System;



using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;


namespace SEngine.Input
{
    class DragInput
    {

        // calculate DragVector


        internal static void GetDrag(ref Vector2 TouchStartLocation, Vector2 TouchLocation, ref Vector2 TouchLocationLastFrame, 

            ref Vector2 DragVectorThisFrame, ref Vector2 DragVector, ref float DragSpeed, 
            
            ref bool DragActive, ref float TotalDragLength,
            
            ref bool  DragUsedAsSwipe)
        {



            if (TouchStartLocation != TouchLocation && TouchLocation.X >= 0)
            {
                // When the previous frame had no position (X below zero), nothing is written on
                // this call.
                if (TouchLocationLastFrame.X >= 0)
                {

                    DragVectorThisFrame = TouchLocation - TouchLocationLastFrame;


                    DragVector = TouchLocation - TouchLocationLastFrame;

                    DragSpeed = DragVector.Length();
                    // DragSpeed must be read from the per-frame delta before DragVector is
                    // overwritten with the offset from the start. For example, start (10,10), last
                    // (20,10) and now (25,14) give a speed of √41 ≈ 6.4 and a DragVector of
                    // (15,4).
                    DragVector = TouchLocation - TouchStartLocation;

                    // keep track of the total distance the finger has been dragging
                    TotalDragLength += Math.Abs(DragVectorThisFrame.Length()); // abs must be used here

                    // set the DragActive bool
                    DragActive = true;
                }

            }
            else
            {

               
                // DragVector and DragSpeed keep their last values through a reset.
                DragVectorThisFrame = Vector2.Zero;

                TotalDragLength = 0;
                DragActive = false;

                DragUsedAsSwipe = false;

            }



        }


    }
}
