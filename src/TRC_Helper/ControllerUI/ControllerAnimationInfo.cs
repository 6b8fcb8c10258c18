/*
 * Maps one frame of a joystick movement animation to its rectangle on a sprite sheet. Movement
 * frames sit in a horizontal strip starting at vAnimationTopLeftStart, each one rectangle width to
 * the right of the last, while vCentralPoint is a separate still centre pose. GetFramcount and
 * GetRect take the same two flags, and callers must pass matching values so frame indexes stay
 * inside the strip.
 */
using Microsoft.Xna.Framework;

namespace TRC_Helper.ControllerUI
{
    //this class resides in TRC Tools as its method names are needed in multiple place in TRC
    public enum JoystickMovementPos
    {
        Centre,
        Centre_Up,
        Centre_Down,
        Centre_Left,
        Centre_Right, //4

        E_Centre_Down,

        Up_Centre,
        Left_Centre,
        Right_Centre,
        Down_Centre
    }

    public class ControllerAnimationInfo
    {
        /// <summary>
        /// Only Centre is treated differently; every other value reads from the same strip.
        /// </summary>
        JoystickMovementPos direction;

        public Rectangle vAnimationTopLeftStart;

        public Rectangle vCentralPoint;

        int Suppied_numberofframes;
        /// <summary>
        /// The frame count used when the centre pose is left out.
        /// </summary>
        int numberofframes_without_centre_point;

        /// <summary>
        /// When true, the centre pose plays as the last frame instead of the first.
        /// </summary>
        bool lastframeisfirst;

        public ControllerAnimationInfo(JoystickMovementPos _direction, Rectangle _vAnimationTopLeftStart, Rectangle _vCentralPoint, int number_of_frames, bool _lastframeisfirst = false)
        {
            direction = _direction;

            vAnimationTopLeftStart = _vAnimationTopLeftStart;
            vCentralPoint = _vCentralPoint;
            Suppied_numberofframes = number_of_frames;
            numberofframes_without_centre_point = Suppied_numberofframes - 1;
            lastframeisfirst = _lastframeisfirst;
            
        }

        /// <summary>
        /// Skipping the first frame takes priority over the centre flag; with 5 supplied frames the
        /// counts are 3 when skipping, 5 with the centre pose and 4 without it.
        /// </summary>
        public int GetFramcount(bool includecentrepoint,bool skipfirstframe)
        {
            if (skipfirstframe == true)
            {
                    return Suppied_numberofframes - 2;
            }

            if (includecentrepoint == true)
            {
                return Suppied_numberofframes;
            }


            return numberofframes_without_centre_point;
        }

        /// <summary>
        /// With the centre pose included it takes one frame slot, the first by default or the last
        /// when lastframeisfirst is set. For 5 frames, the default order gives the centre at frame
        /// 0 and strip columns 0 to 3 for frames 1 to 4, while lastframeisfirst gives columns 0 to
        /// 3 for frames 0 to 3 and the centre at frame 4.
        /// </summary>
        public Rectangle GetRect(int ThisFrame, bool includecentrepoint, bool skipfirstframe)
        {


            int i;
            if (skipfirstframe == true)
            {
                i = ThisFrame;
            }
            else
            {
                if (includecentrepoint == true)
                {
                    if (lastframeisfirst == true)
                    {
                        if (ThisFrame == Suppied_numberofframes - 1)
                        {
                            return vCentralPoint;
                        }

                        i = ThisFrame;
                    }
                    else
                    {
                        if (ThisFrame == 0)
                        {
                            return vCentralPoint;
                        }
                        i = ThisFrame - 1;
                    }

                }
                else
                {
                    // Without the centre pose, the frame number is used directly as the strip
                    // column.
                    i = ThisFrame;
                }
            }

            // Each non-Centre direction steps right by whole widths; for example, a start at X 100
            // with width 32 gives X 164 for column 2.
            switch (direction)
            {
                // A Centre movement shows the centre pose on every frame.
                case JoystickMovementPos.Centre:
                    return vCentralPoint;
                case JoystickMovementPos.Centre_Up: //1
                    return new Rectangle(vAnimationTopLeftStart.X + i * vAnimationTopLeftStart.Width, vAnimationTopLeftStart.Y, vAnimationTopLeftStart.Width, vAnimationTopLeftStart.Height);
                case JoystickMovementPos.Centre_Down: //2
                    return new Rectangle(vAnimationTopLeftStart.X + i * vAnimationTopLeftStart.Width, vAnimationTopLeftStart.Y, vAnimationTopLeftStart.Width, vAnimationTopLeftStart.Height);
                case JoystickMovementPos.Centre_Left: //3
                    return new Rectangle(vAnimationTopLeftStart.X + i * vAnimationTopLeftStart.Width, vAnimationTopLeftStart.Y, vAnimationTopLeftStart.Width, vAnimationTopLeftStart.Height);
                case JoystickMovementPos.Centre_Right: //4
                    return new Rectangle(vAnimationTopLeftStart.X + i * vAnimationTopLeftStart.Width, vAnimationTopLeftStart.Y, vAnimationTopLeftStart.Width, vAnimationTopLeftStart.Height);
                case JoystickMovementPos.E_Centre_Down:
                    return new Rectangle(vAnimationTopLeftStart.X + i * vAnimationTopLeftStart.Width, vAnimationTopLeftStart.Y, vAnimationTopLeftStart.Width, vAnimationTopLeftStart.Height);
                case JoystickMovementPos.Up_Centre:
                    return new Rectangle(vAnimationTopLeftStart.X + i * vAnimationTopLeftStart.Width, vAnimationTopLeftStart.Y, vAnimationTopLeftStart.Width, vAnimationTopLeftStart.Height);
                case JoystickMovementPos.Left_Centre:
                    return new Rectangle(vAnimationTopLeftStart.X + i * vAnimationTopLeftStart.Width, vAnimationTopLeftStart.Y, vAnimationTopLeftStart.Width, vAnimationTopLeftStart.Height);
                case JoystickMovementPos.Right_Centre:
                    return new Rectangle(vAnimationTopLeftStart.X + i * vAnimationTopLeftStart.Width, vAnimationTopLeftStart.Y, vAnimationTopLeftStart.Width, vAnimationTopLeftStart.Height);
                case JoystickMovementPos.Down_Centre:
                    return new Rectangle(i * vAnimationTopLeftStart.Width + vAnimationTopLeftStart.X, vAnimationTopLeftStart.Y, vAnimationTopLeftStart.Width, vAnimationTopLeftStart.Height); 
            }
            // Reached only for values outside the enum's named members.
            return vCentralPoint;
        }
    }
}
