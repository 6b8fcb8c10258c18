using System;
using System.Collections.Generic;
using SEngine.Input.Controller;
using SEngine.Input.Switch;

namespace TRC_Helper
{
    namespace ControllerUI
    {
        /// <summary>
        /// Describes one step of a controller prompt animation: either a button press held for a
        /// time, or a stick movement played over frames.
        /// </summary>
        public class ControllerAnim
        {
            public SEngine.ControllerType controllertype;
            public ButtonStyle buttonstyle;
            public SEngine.ControllerButton controllerbutton;
            public bool IsPressed;
            public bool IsButtonNotStick;
            public float FrameTime;
            public int Frames;
            public SEngine.Input.Controller.JoystickMovementPos joystickmovement;
            public bool IncludeCentrePoint;
            public bool SkipFirstFrame;
            public float HoldAfterLastFrameForAnimation;
            public SwitchControllerStatus switchcontrollerstatus;
            public float ScaleMultiplier;

            /// <summary>
            /// Will wait HoldTime in seconds after the button has been pressed, will not auto set the controller status in the renderer, you must do this,
            /// </summary>
            public ControllerAnim(SEngine.ControllerButton _controllerbutton, SEngine.ControllerType _controllertype, ButtonStyle _buttonstyle,float HoldTime = -1, bool _IsPressed = false, SwitchControllerStatus _switchcontrollerstatus = null,float _ScaleMultiplier = 1f)
            {
                ScaleMultiplier = _ScaleMultiplier;
                switchcontrollerstatus = _switchcontrollerstatus;
                IsPressed = _IsPressed;
                buttonstyle = _buttonstyle;
                controllertype = _controllertype;
                controllerbutton = _controllerbutton;
                // A button step is a single frame shown for HoldTime seconds.
                IsButtonNotStick = true;
                Frames = 1;
                FrameTime = HoldTime;
            }

            /// <summary>
            /// _IncludeCentrePoint will be true for example between left - up, it will just automatically be included between Left - Stick in the Stick to Stick Creator, the starting point is ever included, this just adds time for the last item
            /// </summary>
            public ControllerAnim(JoystickMovementPos _joystickmovement, SEngine.ControllerType _controllertype, ButtonStyle _buttonstyle,bool _IncludeCentrePoint,bool _SkipFirstFrame, float TimePerFrame = .06f, float HoldAfterLastFrame = 0f)
            {
                IncludeCentrePoint = _IncludeCentrePoint;
                buttonstyle = _buttonstyle;
                controllertype = _controllertype;
                joystickmovement = _joystickmovement;

                FrameTime = TimePerFrame;
                HoldAfterLastFrameForAnimation = HoldAfterLastFrame;
                SkipFirstFrame = _SkipFirstFrame;
            }

            /// <summary>
            /// YOu only put a joystick from the corner i.e. {up-right,right-down,down-left, left-up} it will work out if you need to add the centre at the start or end
            /// </summary>
            public static List<ControllerAnim>QuickGetSequence(SEngine.ControllerType _controllertype, ButtonStyle _buttonstyle, JoystickMovementPos[] _joystickmovement, float FrameRate = .06f)
            {
                List<ControllerAnim> list = new List<ControllerAnim>();

                for (int i = 0; i < _joystickmovement.Length; i++)
                {
                    bool SkipFirstFrame = false;
                    bool IncludeCentrePoint = false;

                    //get if end
                    if (StartsAtCentre(_joystickmovement[i]))
                    {
                        IncludeCentrePoint = true;
                    }
                    else
                    {
                        //skip starting point
                        if (i > 0 && StartsAtCentre(_joystickmovement[i - 1]))
                        {
                            SkipFirstFrame = true;
                        }

                        if ((i + 1) < _joystickmovement.Length)
                        {
                            if (StartsAtCentre(_joystickmovement[i + 1]) == false)
                            {
                                IncludeCentrePoint = true;
                            }
                        }
                        else
                        {
                            // A single corner move with nothing before or after it gets the centre
                            // added so it has an end point.
                            if (StartsAtCentre(_joystickmovement[0]) == false && (_joystickmovement.Length > 1))
                            {
                                IncludeCentrePoint = true;
                            }else if (_joystickmovement.Length > 1)
                            {
                                IncludeCentrePoint = false;
                            }
                            else
                            {
                                IncludeCentrePoint = true;
                            }
                        }

                    }


                    list.Add(new ControllerAnim(_joystickmovement[i], _controllertype, _buttonstyle, IncludeCentrePoint, SkipFirstFrame, FrameRate, 0));
                }

                return list;
            }


            static bool StartsAtCentre(JoystickMovementPos joystickpos)
            {
                if ((joystickpos == JoystickMovementPos.Centre_Down) || (joystickpos == JoystickMovementPos.Centre_Left) ||
                    (joystickpos == JoystickMovementPos.Centre_Right) || (joystickpos == JoystickMovementPos.Centre_Up))
                {
                    return true;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// Builds the sprite-sheet frames for a stick movement as a horizontal strip. Each frame is
        /// Width + 1 pixels from the previous one, stepping left when PlaysBackwards is set.
        /// </summary>
        public class ControllerAnimationInfo
        {
            Microsoft.Xna.Framework.Rectangle CentreRect, StartingRect;
            int Frames;
            bool PlaysBackwards;
            bool CentreisAtStart;

            Microsoft.Xna.Framework.Rectangle[] rects;




            /// <summary>
            /// CentreRect must be the same width and height as starting Rect, this is so it can use the same number for both * 1 or -1 
            /// </summary>
            public ControllerAnimationInfo(SEngine.Input.Controller.JoystickMovementPos joystickmovement, Microsoft.Xna.Framework.Rectangle _StartingRectangle, Microsoft.Xna.Framework.Rectangle _CentreRect, int _Frames, bool _PlaysBackwards = false)
            {
                if(joystickmovement == JoystickMovementPos.Centre_Left || joystickmovement == JoystickMovementPos.Centre_Down || joystickmovement == JoystickMovementPos.Centre_Right || joystickmovement == JoystickMovementPos.Centre_Up)
                {
                    CentreisAtStart = true;
                }

                Frames = _Frames;
                CentreRect = _CentreRect;

                StartingRect = _StartingRectangle;
                PlaysBackwards = _PlaysBackwards;

                rects = new Microsoft.Xna.Framework.Rectangle[Frames];

                int PositiveNegative = 1;
                if (PlaysBackwards)
                    PositiveNegative = -1;

                for (int i = 0; i < Frames; i++)
                {
                    // Example: start X 10, width 32, 3 frames forward gives X = 10, 43 and 76.
                    rects[i] = new Microsoft.Xna.Framework.Rectangle(StartingRect.X + (i * PositiveNegative * (1 + StartingRect.Width)), StartingRect.Y, StartingRect.Width, StartingRect.Height);

                }
            }




            /// <summary>
            /// Frames plus one for the centre, minus one when the first frame is skipped. A result
            /// below 1 throws.
            /// </summary>
            public int GetFramcount(bool IncludeCentre, bool SkipFirstFrame)
            {
                int count = Frames;

                if (IncludeCentre)
                    count++;

                if (SkipFirstFrame)
                    count--;

                if (count < 1)
                    throw new Exception("DANG");

                return count;
            }

            /// <summary>
            /// You must gather the amount of frames by getting the sum of all the rects IncludeCentre / SkipFirstFrame, that way you can get the total on the Get Rect call based on that time
            /// </summary>
            public Microsoft.Xna.Framework.Rectangle GetRect(int FrameToGet, bool IncludeCentre, bool SkipFirstFrame)
            {
                // A centre-first move shows the centre at frame 0 and shifts the others by one. A
                // centre-last move shows the centre after the strip, and one slot earlier when the
                // first frame is skipped.
                if (IncludeCentre)
                {
                    if (CentreisAtStart)
                    {
                        FrameToGet--;
                        if (FrameToGet < 0)
                        {
                            return CentreRect;
                        }
                    }
                    else
                    {
                        if (FrameToGet == Frames)
                            return CentreRect;
                        else if (SkipFirstFrame && FrameToGet == (Frames - 1))
                            return CentreRect;
                    }
                }

                // Skipping the first frame shifts the lookup by one, so the requested frame must
                // stay below the value from GetFramcount or the array index overflows.
                if (SkipFirstFrame)
                    FrameToGet++;


                return rects[FrameToGet];

            }
        }


      
    }
}
