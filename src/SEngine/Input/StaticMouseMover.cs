/*
 * Pins the cursor in place while the left button is held and turns each frame's mouse movement
 * into a drag delta for TouchInput, so the cursor itself does not travel.
 */
using Microsoft.Xna.Framework; // for Vector2
using Microsoft.Xna.Framework.Input; // for Mouse

namespace SEngine.Input
{
    public class StaticMouseMover
    {
     


        Vector2 LastMousePosition;
        Vector2 StartMousePoistion; // the mouse will return to this position if moved.
        public bool IsStaticAndDragging = false;


        public StaticMouseMover()
        {
           
        }

        /// <summary>
        /// Call once per frame. For example, releasing the button at (400,300) stores that point.
        /// On the next frame, pressing with the mouse at (406,297) gives a DragVectorThisFrame of
        /// (6,-3) and warps the cursor back to (400,300), so later frames measure from the same
        /// point.
        /// </summary>
        public void UpdateStaticMouseMover(TouchInput touchinput)
        {

              // Cleared first so the flag is true only on frames where the button is down.
              IsStaticAndDragging = false;

            if (MouseStatus.mousestatus.LeftButton == ButtonState.Pressed)
            {
               Vector2 NewMousePosition = new Vector2(MouseStatus.mousestatus.X, MouseStatus.mousestatus.Y);

                Vector2 DragVector = NewMousePosition - LastMousePosition;

                touchinput.DragVectorThisFrame = DragVector;

                Mouse.SetPosition((int) StartMousePoistion.X,(int) StartMousePoistion.Y);

                IsStaticAndDragging = true;
                return;
            }
            else
            {
                LastMousePosition.X = MouseStatus.mousestatus.X;
                LastMousePosition.Y = MouseStatus.mousestatus.Y;
                StartMousePoistion = LastMousePosition;
            }
           
        }
    }
}
