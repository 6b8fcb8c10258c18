/*
 * A vertical scroll bar: a line drawn from the top point down to a bottom height, with a draggable
 * handle whose position becomes the vertical offset for items drawn elsewhere. Each frame
 * UpdateScrollBar reads the shared touch locations. A touch on the handle, or in the second
 * overload anywhere in the left 80% of the reference screen, starts a drag that follows the first
 * active touch until no touch remains. After each move the offset is recomputed from the handle's
 * place on the line. SetDoNotDraw then refreshes the cut-off and fade heights, and
 * GetAlphaFromFadeOutArea turns a position into a fade value.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    public class ScrollBar : GameObject
    {
        GameObject SliderHandle;
        Vector2 DragPositionLastFrame;
        float FadeInDelay;
        /// <summary>
        /// Same X as the top point, with Y at the bottom of the line; the handle is clamped between
        /// vLocation.Y and this Y.
        /// </summary>
        Vector2 SliderLineAbsoluteBottom;
        /// <summary>
        /// After construction this is how far the items can scroll: their total height minus the
        /// visible height of the line.
        /// </summary>
        float PhysicalHeightOfItemsToBeScrolled_Length;

        bool DragActive;

        /// <summary>
        /// Y runs from 0 with the handle at the top to minus the scrollable length with it at the
        /// bottom; X stays 0.
        /// </summary>
        public Vector2 OffsetForInputsAndDrawingOfScrolledObjects;

        float SegmentHeight;

        /// <summary>
        /// Read only inside SetDoNotDraw, so a change takes effect at its next call.
        /// </summary>
        public float DoNotDrawAbove_Offset;
        public float DoNotDrawItemsAboveThisHeight;
        public float AlphaItemsAboveThisHeight;


        public float DoNotDrawItemsBelowThisHeight;
        public float AlphaItemsBelowThisHeight;

        float FadeOutWidth;
        public ScrollBar(Vector2 TopMiddle,float Bottom, float PhysicalHeightOfItemsToBeScrolled,int NumberOfObjectsVertically, float fadeoutwidth)
        {
            FadeOutWidth = fadeoutwidth;
            OffsetForInputsAndDrawingOfScrolledObjects = Vector2.Zero;

            vLocation = TopMiddle;
            SliderLineAbsoluteBottom = vLocation;
            SliderLineAbsoluteBottom.Y = Bottom;

            //this however must be the total height here....
            PhysicalHeightOfItemsToBeScrolled_Length = PhysicalHeightOfItemsToBeScrolled;
            // Example: items 1000 tall and a line from 100 to 500 give a visible span of 400, so
            // the scrollable length is 600.
            PhysicalHeightOfItemsToBeScrolled_Length -= (Bottom - TopMiddle.Y);

            SegmentHeight = Bottom - TopMiddle.X;
            SegmentHeight /= NumberOfObjectsVertically;

            
            //Create the Slider handle
            SliderHandle=new GameObject();
            SliderHandle.DrawtoRectangle = true;
            SliderHandle.DrawRect = new Rectangle(193, 31, 9, 5);
            SliderHandle.scale = 3;
            SliderHandle.vLocation = vLocation;
            SliderHandle.SetDrawOriginToCentre();

            //Create the line on which the handle moves...
            DrawtoRectangle = true;
            DrawRect = Game1.WhitePixelRect;
            // With the one-pixel source, this origin centres the line on vLocation.X and hangs it
            // down from vLocation.Y.
            DrawOrigin = new Vector2(0.5f, 0);
            scale = 3;
            SetAlpha(false, 0, 0.5f, 0.5f);
            // Computes the heights once with a zero offset, so they are valid before any drag.
            SetDoNotDraw();
        }

        /// <summary>
        /// Heights are in the items' unscrolled coordinates: subtracting the negative offset moves
        /// them down by the scroll amount. With DoNotDrawAbove_Offset 0, top 100, bottom 500,
        /// FadeOutWidth 20 and offset -200, the top cut-off is 300, the top fade ends at 320, the
        /// bottom cut-off is 700 and the bottom fade starts at 680.
        /// </summary>
        public void SetDoNotDraw()
        {
            DoNotDrawItemsAboveThisHeight = DoNotDrawAbove_Offset;
            DoNotDrawItemsAboveThisHeight += (vLocation.Y - OffsetForInputsAndDrawingOfScrolledObjects.Y);
            AlphaItemsAboveThisHeight = DoNotDrawAbove_Offset + (DoNotDrawItemsAboveThisHeight + FadeOutWidth);

            DoNotDrawItemsBelowThisHeight = SliderLineAbsoluteBottom.Y - OffsetForInputsAndDrawingOfScrolledObjects.Y;
            AlphaItemsBelowThisHeight = DoNotDrawItemsBelowThisHeight - FadeOutWidth;
        }

        /// <summary>
        /// Uses full-width fades at both ends.
        /// </summary>
        public float GetAlphaFromFadeOutArea(Vector2 Location)
        {
            float f = GetAlphaFromFadeOutArea(Location, 1.0f, 1.0f);    
            return f;
        }

        /// <summary>
        /// Returns 1 when the bar is inactive or the position lies between the two fade heights. In
        /// the bottom band, alpha falls linearly from 1 across FadeOutWidth times the bottom
        /// multiplier; with the numbers above, Y 690 gives 1 - 10/20 = 0.5. The result is not
        /// clamped, so positions past a cut-off give values below 0.
        /// </summary>
        public float GetAlphaFromFadeOutArea(Vector2 Location, float ultiplyBottomWidthByThis, float MultiPlyTopWidthByThis)
        {
            float Alpha = 1;
            if (bActive == true)
            {
                
                //Bottom 
                if(Location.Y > AlphaItemsBelowThisHeight)
                {
                    Alpha = Location.Y - AlphaItemsBelowThisHeight;
                    Alpha /= (FadeOutWidth * ultiplyBottomWidthByThis);
                    Alpha = 1.0f - Alpha;
                }
                else if (Location.Y < AlphaItemsAboveThisHeight)
                {
                    // Mirrors the bottom band: alpha is 1 at AlphaItemsAboveThisHeight and drops
                    // by 1 per scaled FadeOutWidth moving up.
                    float TopFadeAmount = AlphaItemsAboveThisHeight - Location.Y;
                    
                    TopFadeAmount /= (MultiPlyTopWidthByThis * FadeOutWidth);
                  
                    Alpha = 1.0f - TopFadeAmount;
                    
                }

            }

            return Alpha;
        }

        /// <summary>
        /// Must be called every frame while the bar is shown; colour and alpha updates wait for the
        /// FadeIn delay, but touch handling runs straight away.
        /// </summary>
        public void UpdateScrollBar(float DeltaTime)
        {          
            if (bActive == true)
            {
                if (FadeInDelay > 0)
                {
                    FadeInDelay -= DeltaTime;
                }
                else
                {
                    SliderHandle.UpdateColours(DeltaTime);
                    UpdateColours(DeltaTime);
                }

                bool FingerPressed = false;
                if (DragActive == false)
                {
                    // A touch slot counts as active when its X is above 0; the first active touch
                    // that lands on the handle starts the drag and records its position.
                    for (int i = 0; i < Game1.MultTouchTouchLocations.Length; i++)
                    {
                        if (Game1.MultTouchTouchLocations[i].X > 0)
                        {
                            if (FingerPressed == false)
                            {
                                //check if the finger is over the handle image.
                                if (MathStuff.CheckPointCollision(true, SliderHandle.vLocation, SliderHandle.scale * 4, SliderHandle.DrawRect.Width, SliderHandle.DrawRect.Height, Game1.MultTouchTouchLocations[i]) == true)
                                {
                                    FingerPressed = true;
                                    DragActive = true;
                                    DragPositionLastFrame = Game1.MultTouchTouchLocations[i];
                                }
                            }
                        }
                    }
                }
                else
                {
                    // While dragging, the handle follows the first active touch in the array,
                    // which need not be the touch that started the drag.
                    bool FirstFingerRecognised = false;
                    for (int f = 0; f < Game1.MultTouchTouchLocations.Length; f++)
                    {
                        //take the first Recognised finger after that it doesn't matter!
                        if (FirstFingerRecognised == false)
                        {
                            if (Game1.MultTouchTouchLocations[f].X > 0)
                            {
                                FirstFingerRecognised = true;

                                // Moves the handle by the touch's Y change since last frame rather
                                // than to the touch position, so the grab point on the handle
                                // stays put.
                                SliderHandle.vLocation.Y -= DragPositionLastFrame.Y - Game1.MultTouchTouchLocations[f].Y;
                                DragPositionLastFrame.Y = Game1.MultTouchTouchLocations[f].Y;
                                //keep the handle between the top and bottom of the line
                                if (SliderHandle.vLocation.Y > SliderLineAbsoluteBottom.Y)
                                {
                                    SliderHandle.vLocation.Y = SliderLineAbsoluteBottom.Y;
                                }
                                else if (SliderHandle.vLocation.Y < vLocation.Y)
                                {
                                    SliderHandle.vLocation.Y = vLocation.Y;
                                }
                                // With a line from 100 to 500, the handle at 200 and a scrollable
                                // length of 600: (500 - 200) / 400 = 0.75, then 1 - 0.75 = 0.25,
                                // and × -600 gives -150.
                                OffsetForInputsAndDrawingOfScrolledObjects.Y =  (SliderLineAbsoluteBottom.Y) - (SliderHandle.vLocation.Y);
                                OffsetForInputsAndDrawingOfScrolledObjects.Y /= (SliderLineAbsoluteBottom.Y - vLocation.Y);
                                
                                //switch the heights between the handle and here, they are inverted...
                                OffsetForInputsAndDrawingOfScrolledObjects.Y = 1.0f - OffsetForInputsAndDrawingOfScrolledObjects.Y;
                                OffsetForInputsAndDrawingOfScrolledObjects.Y *= -PhysicalHeightOfItemsToBeScrolled_Length;

                                // Heights are refreshed after every move so the fades follow the
                                // new offset.
                                SetDoNotDraw();
                            }
                        }
                    }
                    // The drag ends on the first frame with no active touch, and the handle stays
                    // where it was left.
                    if (FirstFingerRecognised == false)
                    {
                        DragActive = false;
                    }
                }
            }
        }
        //This overwritten version of the function
        public void UpdateScrollBar(float DeltaTime,bool scrollingWithoutActuallyTouchingTheScrollbarCauseThisIsMagic)
        {          
            // Same as the one-argument UpdateScrollBar except for how a drag starts; the bool
            // argument is never read and only selects this overload.
            if (bActive == true)
            {
                if (FadeInDelay > 0)
                {
                    FadeInDelay -= DeltaTime;
                }
                else
                {
                    SliderHandle.UpdateColours(DeltaTime);
                    UpdateColours(DeltaTime);
                }

                bool FingerPressed = false;
                if (DragActive == false)
                {
                    for (int i = 0; i < Game1.MultTouchTouchLocations.Length; i++)
                    {
                        //"magic" with respect the swipe area of the screen..
                        if (Game1.MultTouchTouchLocations[i].X > 0)
                        {
                            if (FingerPressed == false)
                            {
                                // Any active touch left of 80% of the reference width starts the
                                // drag without hitting the handle, and the handle then moves by
                                // the same Y distance as the swipe.
                                if (Game1.MultTouchTouchLocations[i].X > 0 && Game1.MultTouchTouchLocations[i].X < 0.8f * Game1.ReferenceScreenRes.X)
                                {
                                    FingerPressed = true;
                                    DragActive = true;
                                    DragPositionLastFrame = Game1.MultTouchTouchLocations[i];
                                }
                                
                            }
                        }
                    }
                }
                else
                {
                    bool FirstFingerRecognised = false;
                    for (int f = 0; f < Game1.MultTouchTouchLocations.Length; f++)
                    {
                        //take the first Recognised finger after that it doesn't matter!
                        if (FirstFingerRecognised == false)
                        {
                            if (Game1.MultTouchTouchLocations[f].X > 0)
                            {
                                FirstFingerRecognised = true;

                                // As in the other overload, the handle moves by the finger's Y
                                // change and is clamped to the line.
                                SliderHandle.vLocation.Y -= DragPositionLastFrame.Y - Game1.MultTouchTouchLocations[f].Y;
                                DragPositionLastFrame.Y = Game1.MultTouchTouchLocations[f].Y;
                                //keep the handle between the top and bottom of the line
                                if (SliderHandle.vLocation.Y > SliderLineAbsoluteBottom.Y)
                                {
                                    SliderHandle.vLocation.Y = SliderLineAbsoluteBottom.Y;
                                }
                                else if (SliderHandle.vLocation.Y < vLocation.Y)
                                {
                                    SliderHandle.vLocation.Y = vLocation.Y;
                                }
                                OffsetForInputsAndDrawingOfScrolledObjects.Y =  (SliderLineAbsoluteBottom.Y) - (SliderHandle.vLocation.Y);
                                OffsetForInputsAndDrawingOfScrolledObjects.Y /= (SliderLineAbsoluteBottom.Y - vLocation.Y);
                                
                                //switch the heights between the handle and here, they are inverted...
                                OffsetForInputsAndDrawingOfScrolledObjects.Y = 1.0f - OffsetForInputsAndDrawingOfScrolledObjects.Y;
                                OffsetForInputsAndDrawingOfScrolledObjects.Y *= -PhysicalHeightOfItemsToBeScrolled_Length;

                                SetDoNotDraw();
                            }
                        }
                    }
                    if (FirstFingerRecognised == false)
                    {
                        DragActive = false;
                    }
                }
            }
        }
        /// <summary>
        /// Passing false does nothing. With true, the line and handle have their alpha reset
        /// through SetAlpha, and UpdateScrollBar holds colour updates for 0.5 units of DeltaTime.
        /// </summary>
        public void FadeIn(bool fadein)
        {
            if (fadein == true)
            {
                FadeInDelay = 0.5f;
                SetAlpha(false, 1, 0, 1);
                SliderHandle.SetAlpha(false, 1, 0, 1);
            }
        }

        /// <summary>
        /// Offset shifts both the line and the handle; the line is stretched to scale wide and from
        /// vLocation down to the bottom height.
        /// </summary>
        public void DrawScrollBar(SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset)
        {
            if (bActive == true)
            {
                Draw(pointspritebatch, HUDSheet, Offset + vLocation, new Vector2(scale, SliderLineAbsoluteBottom.Y - vLocation.Y), 0, true, DrawRect, fAlpha, GetColour());
                SliderHandle.Draw(pointspritebatch, HUDSheet, (SliderHandle.vLocation + Offset), SliderHandle.scale, 0, true);
            }
        }
    }
}
