/*
 * Static helpers for a game loop built on XNA types: fractions and colour shifting,
 * frame-rate-scaled easing toward a target, animation frame stepping, segment and rectangle
 * intersection, point hit tests, screen-bounds correction, random values and angle maths. The
 * easing helpers form one chain: LerpFloat carries a float in a Vector2, LerpVector carries that
 * in a Vector3, and LerpVector3 does the actual step, so all three treat LerpTimer the same way.
 * Callers own every timer and current value and pass them by ref each frame; the class keeps no
 * state of its own.
 */
using System;
using Microsoft.Xna.Framework;
namespace PixelDice
{
    static class MathStuff
    {
        /// <summary>
        /// Ratio of Value to Target, capped at 1 but not floored, so a negative Value gives a
        /// negative result; 30 over 40 gives 0.75 and 50 over 40 gives 1. Float division by a zero
        /// Target does not throw: a positive Value gives infinity, which the cap turns into 1, and
        /// 0 over 0 gives NaN, which passes through Math.Min.
        /// </summary>
        public static float GetPercent(float Value, float Target)
        {

            float GetPercent = Value / Target;
            GetPercent = Math.Min(1,GetPercent);
            return GetPercent;
        }

        /// <summary>
        /// Pushes R, G and B by the given fraction and leaves alpha as it was; a fraction of zero
        /// or less returns the colour unchanged. Color is a struct, so Result is a copy and the
        /// caller's colour is not altered.
        /// </summary>
        public static Color GetInvertedColurPercent(Color OriginalColour, float PercentInverted_0To1)
        {
            Color Result = OriginalColour;
            if (PercentInverted_0To1 > 0)
            {
                Result.R = GetInversion(Result.R, PercentInverted_0To1);
                Result.G = GetInversion(Result.G, PercentInverted_0To1);
                Result.B = GetInversion(Result.B, PercentInverted_0To1);
            }
            return Result;
        }

        /// <summary>
        /// Channels above 128 are lowered and channels below 128 are raised, each by (255 -
        /// channel) * fraction cut down to a byte, and exactly 128 stays put. Example at 0.5: 200
        /// drops by 55 * 0.5 = 27 to 173, while 50 rises by 205 * 0.5 = 102 to 152.
        /// </summary>
        static byte GetInversion(byte BaseColour, float PercentInverted)
        {
            byte Result = BaseColour;
            if (Result > 128)
            {
                Result -= (byte)((255f - Result) * PercentInverted);
            }
            else if (Result < 128)
            {
                Result += (byte)((255f - Result) * PercentInverted);
            }
            return Result;
        }

        /// <summary>
        /// Runs a scalar through the same easing as LerpVector3 by carrying it in X; Y is 0 in both
        /// value and target, so it never adds to the step.
        /// </summary>
        public static void LerpFloat(float DeltaTime, float EaseOutSpeed, float EaseInSpeed, ref float LerpTimer, float TargetValue, ref float Value)
        {
            Vector2 TargetVector = new Vector2(TargetValue, 0);
            Vector2 ValueVector = new Vector2(Value, 0);
            LerpVector(DeltaTime, EaseOutSpeed, EaseInSpeed, ref LerpTimer, TargetVector, ref ValueVector);
            Value = ValueVector.X;
        }

        /// <summary>
        /// Adds time to the accumulator and moves at most one frame per call once it passes
        /// AnimationSpeed, keeping the remainder so timing does not drift. Example: speed 0.1,
        /// timer 0.08, delta 0.05 gives 0.13, so Frame steps and the timer becomes 0.03. A long
        /// delta still moves only one frame and leaves the excess for later calls. Past MaxFrame
        /// the frame wraps to MinFrame. Returns true when the frame moved.
        /// </summary>
        public static bool UpdateAnimationFrame(float DeltaTime, float AnimationSpeed,ref float AnimationTimer, ref int Frame, int MinFrame, int MaxFrame)
        {
            bool FrameChanged = false;
            AnimationTimer += DeltaTime;
            if (AnimationTimer > AnimationSpeed)
            {
                ++Frame;
                AnimationTimer -= AnimationSpeed;
                
                FrameChanged = true;
                if (Frame > MaxFrame)
                {
                    Frame = MinFrame;
                }
            }
            return FrameChanged;
        }

        /// <summary>
        /// Tests the segment against the edges in the order top, left, bottom, right and stops at
        /// the first hit, so Intersectionpoint is the crossing on the earliest edge in that order,
        /// not the one nearest LineStart. With no hit it ends as Vector2.Zero, because each
        /// LineInterSection call resets it.
        /// </summary>
        public static bool LineRectangleIntersection(Vector2 TopLeft,Vector2 TopRight,Vector2 BottomLeft,Vector2 BottomRight, Vector2 LineStart,Vector2 LineEnd, out Vector2 Intersectionpoint)
        {
            bool LineIntersected = false;
                        
            LineIntersected = LineInterSection(TopLeft,TopRight,LineStart,LineEnd,out Intersectionpoint);
            if (LineIntersected == false)
                LineIntersected = LineInterSection(TopLeft,BottomLeft,LineStart,LineEnd, out Intersectionpoint);
            if (LineIntersected == false)
                LineIntersected = LineInterSection(BottomLeft,BottomRight,LineStart,LineEnd,out Intersectionpoint);
            if (LineIntersected == false)
                LineIntersected = LineInterSection(TopRight,BottomRight,LineStart,LineEnd,out Intersectionpoint);
            
            return LineIntersected;
        }
        /// <summary>
        /// Segment test using the 2D cross product: the first segment is a1 + t*b and the second is
        /// b1 + u*d, and both t and u must lie in 0..1 for the segments themselves to meet, not
        /// just their infinite lines.
        /// </summary>
        public static bool LineInterSection(Vector2 a1, Vector2 a2, Vector2 b1, Vector2 b2,out Vector2 intersection)
        {
            intersection = Vector2.Zero;

            var b = a2 - a1;
            var d = b2 - b1;
            var bDotDPerp = b.X * d.Y - b.Y * d.X;
            
            // if b dot d == 0, it means the lines are parallel so have infinite intersection points
            if (bDotDPerp == 0)
                return false;
            
            var c = b1 - a1;
            // Example: a from (0,0) to (2,0) and b from (1,-1) to (1,1) give b=(2,0), d=(0,2),
            // cross 4, c=(1,-1); then t=(1*2 - (-1)*0)/4 = 0.5 and u=(1*0 - (-1)*2)/4 = 0.5, and
            // the hit is a1 + 0.5*b = (1,0).
            var t = (c.X * d.Y - c.Y * d.X) / bDotDPerp;
            if (t < 0 || t > 1)
                return false;
            
            var u = (c.X * b.Y - c.Y * b.X) / bDotDPerp;
            if (u < 0 || u > 1)
                return false;
            
            intersection = a1 + t * b;
            return true;
        }

        /// <summary>
        /// Lifts the point into 3D with Z 0 for both value and target, so only X and Y move under
        /// LerpVector3.
        /// </summary>
        public static void LerpVector(float DeltaTime, float EaseOutSpeed, float EaseInSpeed, ref float LerpTimer, Vector2 vTargetLocation, ref Vector2 vLocation)
        {
            Vector3 vLocation3 = new Vector3(vLocation.X, vLocation.Y, 0);
            LerpVector3(DeltaTime, EaseOutSpeed, EaseInSpeed, ref LerpTimer, new Vector3(vTargetLocation.X, vTargetLocation.Y, 0), ref vLocation3);
            vLocation = new Vector2(vLocation3.X, vLocation3.Y);
        }

        /// <summary>
        /// Moves each call the fraction of the remaining gap that DeltaTime is of the time left,
        /// which keeps the speed constant and arrives when LerpTimer reaches TimeLerpShouldTake.
        /// Example: 1 second in total with 0.25 elapsed and a delta of 0.25 moves 0.25/0.75, a
        /// third of what is left. Once the time left is no more than DeltaTime the fraction caps at
        /// 1 and the point snaps to the target; a time left of zero divides to infinity, which the
        /// cap also turns into 1.
        /// </summary>
        public static void LinearLerpVector(float DeltaTime, ref float LerpTimer, float TimeLerpShouldTake, ref Vector2 location, Vector2 TargetLocation)
        {
            float LerpAmount = TimeLerpShouldTake - LerpTimer;
            LerpAmount = DeltaTime / LerpAmount;
            LerpAmount = Math.Min(LerpAmount, 1);
            location += (TargetLocation - location) * LerpAmount;
            if (LerpAmount >= 1)
            {
                location = TargetLocation;
            }
            LerpTimer += DeltaTime;
            // The timer resets only on exact equality, which the snap above guarantees once the
            // step fraction has been capped at 1.
            if (TargetLocation == location)
            {
                LerpTimer = 0;
            }
        }

        /// <summary>
        /// Advances LerpTimer as a fraction of TotalLerpTime; a delta of 0.016 over 0.5 seconds
        /// adds 0.032.
        /// </summary>
        public static void LerpVector3_smoothed(float DeltaTime, float TotalLerpTime, Vector3 TotalDistance, ref float LerpTimer, ref float LerpModifierValue_startatzero, Vector3 vTargetLocation, ref Vector3 vLocation)
        {
            LerpTimer += DeltaTime / TotalLerpTime;
        }

        /// <summary>
        /// Eases toward the target by moving a share of the remaining gap each call, so steps
        /// shrink as the point closes in. LerpTimer ramps from 0.05 up to 1 over EaseInSpeed
        /// seconds, so motion starts gently; an EaseInSpeed of 0 sets it straight to 1. Nothing
        /// here lowers LerpTimer again, so a fresh ease-in needs the caller to reset it.
        /// </summary>
        public static void LerpVector3(float DeltaTime, float EaseOutSpeed, float EaseInSpeed, ref float LerpTimer, Vector3 vTargetLocation, ref Vector3 vLocation)
        {

            float ARCHAIC_TIMING_VALUE = 0.001f;
            if (EaseInSpeed == 0)
            {
                LerpTimer = 1.0f;
            }
            else
            {
                LerpTimer += (DeltaTime / EaseInSpeed);
                // The 0.05 floor lets the point move from the very first call, even with a timer
                // that starts at zero.
                LerpTimer = MathHelper.Clamp(LerpTimer, 0.05f, 1.0f);
            }

            if (vLocation != vTargetLocation)
            {

                // At 30 frames per second DeltaTime * 30 is about 1, so EaseOutSpeed is roughly
                // the share of the gap covered per frame at that rate. Example: speed 0.2, delta
                // 1/60 and timer 1 give 0.2 * 0.5 = 0.1 of the gap. The cap at 1 stops a large
                // delta from overshooting.
                vLocation += (vTargetLocation - vLocation) * Math.Min(((EaseOutSpeed * (DeltaTime * 30)) * LerpTimer), 1);

                // Each axis snaps once it is within 0.001 of its target, so the inequality test
                // above eventually fails instead of the gap shrinking forever.
                if (Math.Abs(vLocation.X - vTargetLocation.X) < ARCHAIC_TIMING_VALUE)
                    vLocation.X = vTargetLocation.X;
                if (Math.Abs(vLocation.Y - vTargetLocation.Y) < ARCHAIC_TIMING_VALUE)
                    vLocation.Y = vTargetLocation.Y;
                if (Math.Abs(vLocation.Z- vTargetLocation.Z) < ARCHAIC_TIMING_VALUE)
                    vLocation.Z = vTargetLocation.Z;
            }
        }

        /// <summary>
        /// Sine of time at speed cycles per unit of time, so speed 2 runs two full waves per second
        /// of time; the result stays in -1..1.
        /// </summary>
        public static float OscillateWithSin(float time, float speed)
        {
            float value = 0;
            value = (float)Math.Sin(time * 2 * 3.14159f * speed);
            return value;
        }

        
        public static Vector2 GetRandomnVector(Random Rnd)
        {

            // Each component is 1 - n/100 with n in 0..199, giving steps of 0.01 from 1 down to
            // -0.99, so 1 can come up but -1 cannot.
            return new Vector2((1 - (Rnd.Next(0, 200) / 100f)), (1 - (Rnd.Next(0, 200) / 100f)));
        }

        
        /// <summary>
        /// Axis-aligned overlap test on two scaled rectangles. A rectangle placed from its centre
        /// is first moved so its location is its top-left corner, and then the two overlap when
        /// each starts before the other ends on both axes. The comparisons are strict, so
        /// rectangles that only share an edge do not count. The locations are copies, so the
        /// caller's vectors are not changed.
        /// </summary>
        public static bool RectangleIntersection(bool Rect1CollisionFromCentre, Vector2 Rectangle1Location, float scale, float Width, float Height, bool Rect2CollisionFromCenter, Vector2 Rectangle2Location, float Rect2Scale, float Rect2Width, float Rect2Height)
        {
            bool RectanglesIntersect = false;

            if (Rect1CollisionFromCentre == true)
            {
                Rectangle1Location.X -= (Width * 0.5f) * scale;
                Rectangle1Location.Y -= (Height * 0.5f) * scale;
            }


            if (Rect2CollisionFromCenter == true)
            {
                Rectangle2Location.X -= (Rect2Width * 0.5f) * Rect2Scale;
                Rectangle2Location.Y -= (Rect2Height * 0.5f) * Rect2Scale;

            }

            if (Rectangle1Location.X < Rectangle2Location.X + (Rect2Width * Rect2Scale) && Rectangle1Location.X + (Width * scale) > Rectangle2Location.X && Rectangle1Location.Y < Rectangle2Location.Y + (Rect2Height * Rect2Scale) && Rectangle1Location.Y + (Height * scale) > Rectangle2Location.Y)
                RectanglesIntersect = true;

            return RectanglesIntersect;
        }


        /// <summary>
        /// Half the rectangle's size, its centre in its own local space; the rectangle's X and Y
        /// are not read.
        /// </summary>
        public static Vector2 GetOriginFromRectangle(Rectangle rect)
        {
            return new Vector2(rect.Width * 0.5f, rect.Height * 0.5f);
        }
        public static Vector2 RotateAroundOrigin(Vector2 point, Vector2 origin, float rotation)
        {

            // Shifts the point so origin sits at zero, rotates it about Z by rotation radians,
            // then shifts it back.
            return Vector2.Transform(point - origin, Matrix.CreateRotationZ(rotation)) + origin;
        }
        
        /// <summary>
        /// Returns whether Value had to change. If Min exceeds Max, a value below Min is raised to
        /// Min and then lowered to Max, so Max wins.
        /// </summary>
        public static bool Clamp(ref float Value, float Min, float Max)
        {
            bool ValWasClamped = false;
            if (Value < Min)
            {
                Value = Min;
                ValWasClamped = true;
            }
            if (Value > Max)
            {
                Value = Max;
                ValWasClamped = true;
            }

            return ValWasClamped;
        }


        /// <summary>
        /// Treats Location as a centre with a reach of Width*scale and Height*scale on each side
        /// and tests that against 0 and Game1.ReferenceScreenRes; adding the out offset to Location
        /// brings it back inside. Example: X 10, width 20, scale 1 gives 10 - 20 = -10, so the
        /// offset X is +10. Left is tested before right and top before bottom, so an object larger
        /// than the screen is pushed only from the left or top.
        /// </summary>
        public static bool CheckScreenBoundsOverlap(bool CollisionFromCentre, Vector2 Location, float scale, float Width, float Height, out Vector2 ResetPositionByAddingThisOffset, Vector2 LocationLastFrame)
        {
            ResetPositionByAddingThisOffset = Vector2.Zero;
            bool OverlapScreenBounds = false;

            if (Location.X - (Width * scale) < 0)
            {
                OverlapScreenBounds = true;
                ResetPositionByAddingThisOffset.X = -(Location.X - (Width * scale));
            }
            else if (Location.X + (Width * scale) > Game1.ReferenceScreenRes.X)
            {
                OverlapScreenBounds = true;
                ResetPositionByAddingThisOffset.X = (Game1.ReferenceScreenRes.X - (Location.X + (Width * scale)));
            }

            if (Location.Y - (Height * scale) < 0)
            {
                OverlapScreenBounds = true;
                ResetPositionByAddingThisOffset.Y = -(Location.Y - (Height * scale));
            }
            else if (Location.Y + (Height * scale) > Game1.ReferenceScreenRes.Y)
            {
                OverlapScreenBounds = true;
                ResetPositionByAddingThisOffset.Y = (Game1.ReferenceScreenRes.Y - (Location.Y + (Height * scale)));
            }

            return OverlapScreenBounds;
        }

        /// <summary>
        /// A top-left Location is first moved to the centre, so both modes share one centred box
        /// test. Points exactly on an edge count as outside; for example top-left (0,0), width 10
        /// and scale 2 give a box from 0 to 20, and the point (0,5) misses. Y is tested only when X
        /// passed.
        /// </summary>
        public static bool CheckPointCollision(bool CollisionFromCentre, Vector2 Location, float scale, float Width, float Height, Vector2 TouchPoint)
        {
            bool TouchOverlap = true;


            if (CollisionFromCentre == false)
            {
                Location.X += (Width * scale * 0.5f);
                Location.Y += (Height * scale * 0.5f);
            }


            if (TouchPoint.X <= Location.X - ((Width * scale) / 2) || TouchPoint.X >= Location.X + ((Width * scale) / 2))
            {

                TouchOverlap = false;
            }
            else if (TouchPoint.Y <= Location.Y - ((Height * scale) / 2) || TouchPoint.Y >= Location.Y + ((Height * scale) / 2))
            {

                TouchOverlap = false;
            }
            
            return TouchOverlap;
        }


        /// <summary>
        /// The same test as CheckPointCollision, with separate X and Y scale factors.
        /// </summary>
        public static bool CheckPointCollisionNonUniformScale(bool CollisionFromCentre, Vector2 Location, Vector2 scale, float Width, float Height, Vector2 TouchPoint)
        {
            bool TouchOverlap = true;


            if (CollisionFromCentre == false)
            {
                Location.X += (Width * scale.X * 0.5f);
                Location.Y += (Height * scale.Y * 0.5f);
            }


            if (TouchPoint.X <= Location.X - ((Width * scale.X) / 2) || TouchPoint.X >= Location.X + ((Width * scale.X) / 2))
            {

                TouchOverlap = false;
            }
            else if (TouchPoint.Y <= Location.Y - ((Height * scale.Y) / 2) || TouchPoint.Y >= Location.Y + ((Height * scale.Y) / 2))
            {

                TouchOverlap = false;
            }

            return TouchOverlap;
        }

        
        public static bool GetRandomBool(Random Rnd)
        {
            bool Result = false;
            // Next(0, 2) yields only 0 or 1, so each result is equally likely.
            int Num = Rnd.Next(0, 2);

            if (Num == 1)
                Result = true;

            return Result;
        }
        public static Vector2 GetRadianToVector(float AngleInRadians)
        {


            // Unit vector for the angle: 0 gives (1,0) and pi/2 gives (0,1).
            Vector2 Result = new Vector2((float)Math.Cos(AngleInRadians), (float)Math.Sin(AngleInRadians));
            return Result;
        }
        public static float GetVector2ToRadians(Vector2 Vector)
        {

            // Atan2 returns -pi..pi, and a zero vector gives 0.
            var radian = (float)Math.Atan2(Vector.Y, Vector.X);
            return radian;
        }
        
        /// <summary>
        /// Signed turn between the two directions, wrapped into -pi..pi; the order of the arguments
        /// matters because the difference is origin minus target.
        /// </summary>
        public static float GetAngleBetweenVectors(Vector2 OriginVector, Vector2 TargetVector)
        {
            Vector2 a = OriginVector;
            Vector2 b = TargetVector;

            var originRadian = GetVector2ToRadians(a);
            var targetRadian = GetVector2ToRadians(b);

            var diffRadian = GetShortestRadianBetweenTwoRadians(originRadian, targetRadian);
            return diffRadian;
        }

        /// <summary>
        /// Wraps the difference into -pi..pi by adding or removing full turns. Example: origin 3
        /// and target -3 give 6, which is above pi and becomes 6 - 6.283 = -0.283.
        /// </summary>
        public static float GetShortestRadianBetweenTwoRadians(float OriginRadian, float TargetRadian)
        {
            float DiffRadian = OriginRadian - TargetRadian;


            while (DiffRadian < -Math.PI)
            {
                DiffRadian += 3.1415927f * 2;
            }
            while (DiffRadian > Math.PI)
            {
                DiffRadian -= 3.1415927f * 2;
            }

            return DiffRadian;
        }
        
        /// <summary>
        /// Returns a new velocity, not a position: it accelerates, sets the velocity to
        /// TerminalVelocity itself (taking that value's sign) once the magnitude reaches it, scales
        /// it by the share of SlowDownRange still left, and inside CancelTollerance returns exactly
        /// the remaining distance so the caller lands on the target. Example: velocity 4 with 2
        /// left and a range of 8 gives 4 * 2/8 = 1. The distance is signed, so a target below
        /// CurrentValue gives a negative distance that meets both checks.
        /// </summary>
        public static float MathLerp(float DeltaTime, float Velocity, float acceleration, float SlowDownRange, float TerminalVelocity, float TargetValue, float CurrentValue,float CancelTollerance)
        {
            Velocity += acceleration * DeltaTime;


            if (Math.Abs(Velocity) >= Math.Abs(TerminalVelocity))
            {
                Velocity = TerminalVelocity;
            }

            if (TargetValue - CurrentValue < SlowDownRange)
            {
                Velocity = (Velocity) * ((TargetValue - CurrentValue) / SlowDownRange);
            }

            if (TargetValue - CurrentValue < CancelTollerance)
            {
                Velocity = TargetValue - CurrentValue;
            }

            return Velocity;

        }
    }
}
