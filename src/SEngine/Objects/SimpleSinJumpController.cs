using System;
using Microsoft.Xna.Framework;

namespace SEngine.Objects
{
    /// <summary>
    /// Similar to the other class, but this time we wish to have this class control whole arc of movement takes place, not as an extra on-top of another lerp. For you to use in TheLaboratory_General
    /// </summary>
    public class SimpleSinJumpController_V2
    {
        /// <summary>
        /// Offset from the start point to the target, not a world position.
        /// </summary>
        Vector2 FinalLocation;

        float TimerForSin = 0;
        float JumpHeight = 0;
        float Speed = 0;

        public Vector2 JumpOffset = Vector2.Zero;

        public void SetUpSimpleJumpWithNormalizedSpeed_AndMultipliedJumpArc(Vector2 TargetLocation, Vector2 StartPoint_UsedForMathNotFactoredIn, float Height, float _Speed, bool MultiplyHeightBySpeedForCoolerCurves = true)
        {
            JumpHeight = Height;
            TimerForSin = 0;
            JumpOffset = Vector2.Zero;
            FinalLocation = TargetLocation - StartPoint_UsedForMathNotFactoredIn; // gets scene space, which effectively is the distance of the jailes from the point they were shot from. they are on the scene, not the camera.
            // Dividing by the distance makes every jump take the same time; a start equal to the
            // target gives a zero length and an infinite speed.
            Speed = _Speed / Math.Abs(FinalLocation.Length()); // this gives a normalized speed, so things that are closer will have a speed that makes them arrive at the same time as objects that are further away.
            if (MultiplyHeightBySpeedForCoolerCurves)
            {
                // For example, height 1, distance 300 and speed 600 give 1 * 0.5 * 30 = 15.
                JumpHeight = JumpHeight * (Math.Abs(FinalLocation.Length()) /_Speed) * 30;
            }
        }

        public void SetNewTargetLocation(Vector2 NewTargetLocation, float InterpolationMultiplierPerFrame)
        {
            // Unlike set-up, this stores the location as given, without subtracting a start point,
            // and the multiplier is not used.
            FinalLocation = NewTargetLocation; // this gives any sanity to the idea of an arc shot at range for the missile based games, for any distance.

        }

        /// <summary>
        /// Call every cycle to get the TakeOffPoint + what this function outputs to get the jump point
        /// </summary>
        public bool UpdateSimpleSinJumpController(float DeltaTime)
        {
            bool Complete = false;
            // The timer runs from 0 to pi, so the sine arc rises from 0 to a peak of JumpHeight
            // and back to 0.
            if (TimerForSin < Math.PI)
            {
                TimerForSin += (DeltaTime * Speed);
                float YOff = (float)Math.Sin(TimerForSin);
                // TimerForSin / pi is the fraction of the path done; at a timer of pi / 2 the
                // offset is half of FinalLocation.
                JumpOffset = FinalLocation * (TimerForSin / 3.1415f); //the 3.1415 takes this function and converts to X and Y. Assuming that the final jump is at X, then YPos = X Percentage.
                // Positive sine adds to Y, which in screen space moves down unless JumpHeight is
                // negative.
                JumpOffset.Y +=YOff * JumpHeight;
                
            }

            // Landing exactly on pi leaves Complete false for that frame, with the offset already
            // close to FinalLocation.
            if (TimerForSin > Math.PI)
            {
                JumpOffset = FinalLocation;
                Complete = true;
            }
            
            return Complete;
        }
        
    }
    public class SimpleSinJumpController_Depricated
    {
        public JumpingState jumpstate;
        Vector2 StartLocation = Vector2.Zero;

        Vector2 FinalLocation = Vector2.Zero;

        float ForwardSSpeed;

        int IsJumpingRight;

        float TimerForSin = 0;
        float SinDeltaTimeMultiplier = 0;

        float JumpHeight = 0;

        public Vector2 CurrentLocation;

        /// <summary>
        /// This is useful for your other classes to know if this has already evaluated true in cuzcade to detect stuff. So you may do like  If.SimpleJumpController.Active = false;
        /// </summary>
        public bool Active;

        public SimpleSinJumpController_Depricated()
        {
            Active = false;
        }

        /// <summary>
        /// <para>1 Begin jumping, Gives you the next X point to use as the next thing to modify in your lerp, calculates it for you.</para>
        /// </summary>
        public void StartJump(Vector2 _TargetLocation, Vector2 TakeOffPoint, float _JumpHeight, int JumpHeightRandomWidth, Random Rnd, float HorizontalSpeed, int WidthOfLandingOfZone = 0)
        {
            Active = true;
            // Centers the random height range: a width of 10 gives a height between _JumpHeight -
            // 5 and _JumpHeight + 4.
            JumpHeight = _JumpHeight - (JumpHeightRandomWidth * .5f);
            JumpHeight += Rnd.Next(0, JumpHeightRandomWidth);
            ForwardSSpeed = HorizontalSpeed;

            StartLocation = TakeOffPoint;
            FinalLocation = _TargetLocation;

            // Rnd.Next throws if the width is negative; a width of 0 always gives an offset of 0.
            int randomTargetXOffset = Rnd.Next(0, WidthOfLandingOfZone);
            FinalLocation.X -= (WidthOfLandingOfZone / 2);
            FinalLocation.X += randomTargetXOffset;
                        
            // The direction is taken from the target before the landing offset, so a narrow gap
            // and a wide zone can point the other way.
            if (StartLocation.X < _TargetLocation.X)
            {
                IsJumpingRight = 1;
            }
            else
            {
                IsJumpingRight = -1;
            }
            TimerForSin = .5f;

            float xDiff = Math.Abs(StartLocation.X - FinalLocation.X);
            // This multiplier is stored but not used by UpdateJumpAction.
            SinDeltaTimeMultiplier = xDiff / ForwardSSpeed;
            SinDeltaTimeMultiplier *= .5f;

            CurrentLocation = StartLocation;
            jumpstate = JumpingState.Jumping;
        }

        //call as often as you update to get the new current jump drawing analog for X val, though it doesn't look 
        public Vector2 UpdateJumpAction(float DeltaTime)
        {
            if (Active == true)
            {
                if (jumpstate == JumpingState.StandingStill)
                {
                    if (IsJumpingRight == 1)
                    {
                        if (CurrentLocation.X >= FinalLocation.X)
                        {
                            jumpstate = JumpingState.Jumping;
                            CurrentLocation.X = FinalLocation.X;
                        }
                    }
                    else
                    {
                        if (CurrentLocation.X <= FinalLocation.X)
                        {
                            jumpstate = JumpingState.Jumping;
                            CurrentLocation.X = FinalLocation.X;
                        }
                    }
                }

                if (jumpstate == JumpingState.Jumping)
                {
                    // X moves by the size of ForwardSSpeed each update, signed by the jump
                    // direction.
                    CurrentLocation.X += Math.Abs(ForwardSSpeed) * IsJumpingRight * DeltaTime; //we need to instead let the Y oscillator dictate the distance to move next with it's driving frequency, which will allow the forwardspeed to be constant with the X velocity, for our controlled parabola.

                    float x = CurrentLocation.X - StartLocation.X;
                    float y = FinalLocation.X - StartLocation.X;
                    // Fraction of horizontal distance covered; the mapping below turns 0 to 1 into
                    // a timer from 0.5 to 1.
                    TimerForSin = (x / y);
                    TimerForSin *= .5f;
                    TimerForSin += .5f;//this caused this trig function to start at high and go way down.

                    float sinY = SinOscillator.OscillateWithSin(ref TimerForSin, 1, 0);

                    float InterpolatedY = StartLocation.Y;

                    // (TimerForSin - 0.5) * 2 maps back to 0 to 1, blending Y in a straight line
                    // from start to target.
                    InterpolatedY += (FinalLocation.Y - StartLocation.Y) * ((TimerForSin - .5f) * 2);

                    CurrentLocation.Y = InterpolatedY + (sinY * -JumpHeight); // so if the timremining is already 4 - 12 then we dont want to subtract a factor from that cause the X location is too much of an output.
                    // The jump ends when the timer reaches 1, snapping to the target and turning
                    // the controller inactive.
                    if (TimerForSin >= 1)
                    {
                        jumpstate = JumpingState.JumpComplete;
                        CurrentLocation = FinalLocation;
                        Active = false;
                    }
                }

                return CurrentLocation;
            }
            // An inactive controller returns zero instead of its last location.
            return Vector2.Zero;
        }
    }
}
