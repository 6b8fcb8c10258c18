/*
 * Static 2D geometry and number helpers: point-in-box hit tests (some scale height by screen-ratio
 * multipliers from Sengine, chosen by orientation), segment and box intersection, an off-screen
 * edge locator, angle conversions, random values and small int helpers. A GameObject line test
 * builds the box corners into shared static fields and passes them to LineIntersectsWithRectangle.
 * That method runs IntersectLineWithLine once per edge and keeps the hit nearest the segment
 * start. Random helpers use the given Random, or Game1.Rnd when none is passed.
 */
using System;
using Microsoft.Xna.Framework;

namespace SEngine
{
    public class MathStuff
    {
        /// <summary>
        /// Scratch corners for LineIntersectsWithGameObject; each call writes all four before
        /// reading them, so nothing carries over between calls.
        /// </summary>
        static Vector2 _TopLeft, _TopRight, _BottomRight, _BottomLeft;

        /// <summary>
        /// DrawOrigin is the pivot in unscaled pixels, so size/2 - DrawOrigin is the offset from
        /// pivot to box centre; scaled and added to Location, it gives the centre for a
        /// centre-based test. Example: a 100x50 box with origin (0,0) at (200,100) and scale 1
        /// gives offset (50,25) and centre (250,125).
        /// </summary>
        public static bool CheckPointCollisionFromDrawOrigin(Vector2 DrawOrigin, Vector2 Location, float scale, float Width, float Height, Vector2 TouchPoint, bool UseAspecInPortrait = false)
        {
            Vector2 size = new Vector2(Width, Height);
            size *= .5f;

            DrawOrigin = size - DrawOrigin;

            // In portrait with the flag set, both the vertical offset and the height use
            // ScreenRationReductionMultiplier.Y; otherwise only the height is scaled, by
            // Portrait_ScreenRatioUpwardsMultiplier.Y.
            if (UseAspecInPortrait && !Orientation.IsLandscape)
            {
                DrawOrigin.Y *= Sengine.ScreenRationReductionMultiplier.Y;
                Location += DrawOrigin * scale;
                return MathStuff.CheckPointCollision(true, Location, scale, Width, Height * Sengine.ScreenRationReductionMultiplier.Y, TouchPoint);
            }

            Location += DrawOrigin * scale;
            return MathStuff.CheckPointCollision(true, Location, scale, Width, Height * Sengine.Portrait_ScreenRatioUpwardsMultiplier.Y, TouchPoint);
        }


        /// <summary>
        /// Same test as CheckPointCollision with scale fixed at 1.
        /// </summary>
        public static bool CheckPointCollision_vScale_Pixel(bool CollisionFromCentre, Vector2 Location, float Width, float Height, Vector2 TouchPoint)
        {
            float scale = 1;
            bool InBounds = true;

            if (!CollisionFromCentre)
            {
                Location.X += Width * scale * .5f;
                Location.Y += Height * scale * .5f;
            }

            if (TouchPoint.X <= Location.X - Width * scale / 2 || TouchPoint.X >= Location.X + Width * scale / 2)
            {
                InBounds = false;
            }
            else
            {
                if (TouchPoint.Y <= Location.Y - Height * scale / 2 || TouchPoint.Y >= Location.Y + Height * scale / 2)
                {
                    InBounds = false;
                }
            }

            return InBounds;
        }

        public static float GetCircleCircumnference(float Radius)
        {
            return (float)((2 * Radius) * Math.PI);
        }

        /// <summary>
        /// Width is never adjusted; only the height multiplier changes with orientation.
        /// </summary>
        public static bool CheckPointCollisionAspectCorrect(bool CollisionFromCentre, Vector2 Location, float scale, float Width, float Height, Vector2 TouchPoint)
        {
            if (Orientation.IsLandscape)
            {
                return MathStuff.CheckPointCollision(CollisionFromCentre, Location, scale, Width, Height * Sengine.Portrait_ScreenRatioUpwardsMultiplier.Y, TouchPoint);
            }
            else
            {
                return MathStuff.CheckPointCollision(CollisionFromCentre, Location, scale, Width, Height * Sengine.ScreenRationReductionMultiplier.Y, TouchPoint);
            }
        }


        /// <summary>
        /// Snaps an off-screen position onto the border of a 1024x768 box. X is tested before Y, so
        /// a point off both axes lands on the left or right edge and has its Y brought in by the
        /// clamp below. Points inside or on the border leave every output at zero and WasOffScreen
        /// false.
        /// </summary>
        public static void GetPointingOffScreen(Vector2 Position, out bool WasOffScreen, out Vector2 ScreenEdge, out float Rotation, float BufferForDraingArrow)
        {
            Rotation = 0;
            ScreenEdge = Vector2.Zero;
            WasOffScreen = false;

            if (Position.X > 1024f)
            {
                ScreenEdge = new Vector2(1024f, Position.Y);

                WasOffScreen = true;
            }
            else if (Position.X < 0)
            {
                ScreenEdge = new Vector2(0, Position.Y);

                WasOffScreen = true;
            }
            else if (Position.Y > 768f)
            {
                WasOffScreen = true;

                ScreenEdge = new Vector2(Position.X, 768f);
            }
            else if (Position.Y < 0)
            {
                WasOffScreen = true;

                ScreenEdge = new Vector2(Position.X, 0);
            }


            if (WasOffScreen)
            {
                ScreenEdge.X = MathHelper.Clamp(ScreenEdge.X, 0, 1024f);
                ScreenEdge.Y = MathHelper.Clamp(ScreenEdge.Y, 0, 768f);

                Vector2 CentreofWindow = Sengine.ReferenceScreenRes * .5f;

                // Points from the edge toward the window centre. Its angle plus π/2 becomes
                // Rotation, and the edge point is pushed inward along it by BufferForDraingArrow.
                // Example: Position (1200,300) gives edge (1024,300) before the push.
                Vector2 Directiontolookat = (CentreofWindow) - ScreenEdge;

                Rotation = MathStuff.GetVectorToRadians(Directiontolookat);
                Rotation += MathHelper.PiOver2;

                Directiontolookat.Normalize();
                ScreenEdge += Directiontolookat * BufferForDraingArrow;
            }
        }


        /// <summary>
        /// Location is the box centre when CollisionFromCentre is true, else its top-left corner,
        /// which is shifted by half the scaled size. Bounds are strict, so a touch exactly on an
        /// edge counts as outside. Example: top-left (0,0), 100x50 at scale 2 gives centre (100,50)
        /// and accepts X in (0,200) and Y in (0,100).
        /// </summary>
        public static bool CheckPointCollision(bool CollisionFromCentre, Vector2 Location, float scale, float Width, float Height, Vector2 TouchPoint)
        {
            bool InBounds = true;

            if (!CollisionFromCentre)
            {
                Location.X += Width * scale * .5f;
                Location.Y += Height * scale * .5f;
            }

            if (TouchPoint.X <= Location.X - Width * scale / 2 || TouchPoint.X >= Location.X + Width * scale / 2)
            {
                InBounds = false;
            }
            else
            {
                if (TouchPoint.Y <= Location.Y - Height * scale / 2 || TouchPoint.Y >= Location.Y + Height * scale / 2)
                {
                    InBounds = false;
                }
            }

            return InBounds;
        }

        /// <summary>
        /// Each component is drawn separately by getRandomFloat, with its 0.001 step and the max
        /// excluded. Equal vectors skip the draws and return the min.
        /// </summary>
        public static Vector3 GetRandomVector3(Vector3 vector_Min, Vector3 vector_Max, Random Random)
        {
            Vector3 finalVec = vector_Min;

            if (vector_Min != vector_Max)
            {
                finalVec = new Vector3(getRandomFloat(vector_Min.X, vector_Max.X, Random), getRandomFloat(vector_Min.Y, vector_Max.Y, Random), getRandomFloat(vector_Min.Z, vector_Max.Z, Random));
            }

            return finalVec;
        }

        public static Vector2 GetRandomVector2(Vector2 vector_Min, Vector2 vector_Max, Random Random)
        {
            Vector2 finalVec = vector_Min;

            if (vector_Min != vector_Max)
            {
                finalVec = new Vector2(getRandomFloat(vector_Min.X, vector_Max.X, Random), getRandomFloat(vector_Min.Y, vector_Max.Y, Random));
            }

            return finalVec;
        }

        /// <summary>
        /// Inputs within 0..2π come back unchanged. Others are truncated to four decimals and
        /// reduced modulo 6.2831 in those units: 7.0 becomes 70000 % 62831 = 7169, that is 0.7169.
        /// </summary>
        public static float ClampRadians_WillLosePrecision(float Radians)
        {

            if (Radians < 0 || Radians > 6.28318530717958)
            {
                int intRadians = (int)(Radians * 10000); //convert radians to an int, losing precision.
                int max = 62831;
                intRadians = (intRadians) % max;

                Radians = intRadians * .0001f;

                return Radians;
            }

            return Radians;

        }

        /// <summary>
        /// Percent 0 gives Source and 1 gives Target; values outside 0..1 are not clamped and
        /// extrapolate along the same line.
        /// </summary>
        public static Vector3 BlendVector3(Vector3 Source, Vector3 Target, float Percent)
        {
            return Source + ((Target - Source) * Percent);
        }

        public static float getRandomFloat(float Min, float Max)
        {
            return getRandomFloat(Min, Max, Game1.Rnd);
        }

        /// <summary>
        /// Both bounds are scaled by 1000 and truncated so Random.Next can pick an integer, then
        /// the result is scaled back. Results step by 0.001, include Min and exclude Max: 0.5..2
        /// draws from 500..1999, giving 0.5 to 1.999. Random.Next returns Min when the bounds are
        /// equal and throws when Min exceeds Max.
        /// </summary>
        public static float getRandomFloat(float Min, float Max, Random Rnd)
        {
            Min *= 1000;
            Max *= 1000;

            return Rnd.Next((int)Min, (int)Max) * .001f;
        }
        public static float GetRandomRadian_From360Degrees(Random Rnd)
        {
            float Drag = Rnd.Next(0, 6283);
            Drag *= .001f;

            return Drag;
        }
        /// <summary>
        /// Polar to Cartesian around the origin: angle 0 with length 5 gives (5,0), and π/2 gives
        /// (0,5).
        /// </summary>
        public static Vector2 GetPointOffsetFromAngle(float AngleInRadians, float LengthAwayForPoint)
        {
            Vector2 Origin = new Vector2(0, 0);
            Vector2 ResultingPosition = new Vector2(0, 0);

            ResultingPosition.Y = (float)((Origin.Y) + (LengthAwayForPoint * Math.Sin(AngleInRadians)));
            ResultingPosition.X = (float)((Origin.X) + (LengthAwayForPoint * Math.Cos(AngleInRadians)));

            return ResultingPosition;
        }

        public static int ClampInt(int Value, int Min, int Max)
        {
            if (Value < Min)
            {
                Value = Min;
            }
            else if (Value > Max)
            {
                Value = Max;
            }

            return Value;
        }


        public static int MaxInt(int Valuea, int Valueb)
        {
            if (Valuea > Valueb)
            {
                return Valuea;
            }

            return Valueb;
        }

        public static int MinInt(int Valuea, int Valueb)
        {
            if (Valuea < Valueb)
            {
                return Valuea;
            }

            return Valueb;
        }

        /// <summary>
        /// Axis-aligned overlap: the boxes miss only if one lies wholly right of or below the
        /// other. The comparisons are strict, so boxes sharing just an edge or a corner count as
        /// colliding. Each top-left must hold its box's smaller X and Y.
        /// </summary>
        public static bool CheckRectangleCollision(Vector2 TopLeftRect1, Vector2 BottomRightRect1, Vector2 TopLeftRec2, Vector2 BottomRightRec2)
        {
            bool Collided = true;

            if (TopLeftRec2.X > BottomRightRect1.X)
            {
                Collided = false;
            }
            else if (TopLeftRec2.Y > BottomRightRect1.Y)
            {
                Collided = false;
            }
            else if (BottomRightRec2.X < TopLeftRect1.X)
            {
                Collided = false;
            }
            else if (BottomRightRec2.Y < TopLeftRect1.Y)
            {
                Collided = false;
            }

            return Collided;
        }


        /// <summary>
        /// The angle is measured from +X: 0 gives (1,0) and π/2 gives (0,1).
        /// </summary>
        public static Vector2 GetRadianToVector(float AngleInRadians)
        {
            Vector2 direction = new Vector2((float)Math.Cos(AngleInRadians), (float)Math.Sin(AngleInRadians));

            return direction;
        }

        /// <summary>
        ///  Same as the other one but aligns 0 degrees to the right instead
        /// </summary>
        /// <param name="DirectionalVector"></param>
        /// <returns></returns>
        public static float GetVectorToRadiansRightIsZero(Vector2 DirectionalVector)
        {
            // Example: (1,0) gives π/2 − 1.5708 ≈ 0, and (0,1) gives π − 1.5708 ≈ π/2, matching
            // GetRadianToVector.
            return GetVectorToRadians(DirectionalVector) - 1.5708f;
        }

        public static float GetVectorToRadians(Vector2 DirectionalVector)
        {
            // Arguments are swapped and Y negated compared with the usual Atan2(y, x), so (0,-1)
            // gives 0, (1,0) gives π/2 and (0,1) gives π; results lie in −π..π.
            float TrackRatianAngle = (float)Math.Atan2(DirectionalVector.X, -DirectionalVector.Y);

            return TrackRatianAngle;
        }

        public static float GetDegreesToRadians(float Angle)
        {
            return (float)(Math.PI * Angle / 180.0);
        }

        /// <summary>
        /// With ZeroToThreeSixty set, values above 360 are reduced modulo 360, and negatives wrap
        /// by adding 360 to the remainder, so −90 becomes 270. Both 0 and 360 can come out: exactly
        /// 360 is returned as is, and −360 leaves a zero remainder that becomes 360.
        /// </summary>
        public static float GetRadiansToDegrees(float Angle, bool ZeroToThreeSixty = false)
        {
            if (ZeroToThreeSixty)
            {
                Angle = (Angle) * (180 / MathHelper.Pi);

                if (Angle > 360)
                {
                    return Angle % 360;
                }
                else if (Angle < 0)
                {
                    Angle = Angle % 360;
                    Angle = 360 + Angle;
                }

                return Angle;
            }
            else
            {
                return (Angle) * (180 / MathHelper.Pi);
            }
        }

        /// <summary>
        /// Two objects close head-on at constant speeds. The gap divided by the sum of speeds is
        /// the time until they meet, and that time multiplied by LeftSpeed is how far the left one
        /// moves. Example: positions 0 and 100 with speeds 30 and 20 give 100/50 = 2, then 60, so
        /// they meet at 60. Speeds summing to zero give a non-finite result.
        /// </summary>
        public static float GetCollisionPointBetweenTwoApproachingTrains(float PositionOfObjectOnLeft, float PositionOfObjectOnRight, float LeftSpeed, float RightSpeed)
        {
            float TotalDistanceBetween = PositionOfObjectOnRight - PositionOfObjectOnLeft;
            float PercentageOfDistanceUntilIntercection = TotalDistanceBetween / (LeftSpeed + RightSpeed); //percentage closer to left origin.
            PercentageOfDistanceUntilIntercection *= LeftSpeed;

            float IntercectionCordinate = PercentageOfDistanceUntilIntercection + PositionOfObjectOnLeft;

            return IntercectionCordinate;

        }

        /// <summary>
        /// The left object's travel is rounded by Math.Round, which sends halves to the even
        /// neighbour. Example: positions 0 and 101 with speeds 1 and 1 give 50.5, which rounds to
        /// 50.
        /// </summary>
        public static int GetCollisionPointBetweenTwoApproachingTrains_int(int PositionOfObjectOnLeft, int PositionOfObjectOnRight, int LeftSpeed, int RightSpeed)
        {
            int TotalDistanceBetween = PositionOfObjectOnRight - PositionOfObjectOnLeft;
            float PercentageOfDistanceUntilIntercection = TotalDistanceBetween / (float)(LeftSpeed + RightSpeed); //percentage closer to left origin.
            PercentageOfDistanceUntilIntercection *= LeftSpeed;

            int IntercectionCordinate = ((int)Math.Round(PercentageOfDistanceUntilIntercection)) + PositionOfObjectOnLeft;

            return IntercectionCordinate;
        }
        /// <summary>
        /// The box starts at the location minus the scaled draw origin and spans the scaled
        /// DrawRect size. Example: location (100,100), origin (10,20), a 40x60 rect and scale 2
        /// give top-left (80,60) and bottom-right (160,180).
        /// </summary>
        public static bool LineIntersectsWithGameObject(Vector2 LineStartPoint, Vector2 LineEndPoint, GameObject gamobject, out Vector2 IntersectionPoint, bool UseUpwardsRatioMultiplier = true)
        {
            _BottomRight.X = gamobject.vLocation.X + (gamobject.DrawRect.Width - gamobject.DrawOrigin.X) * gamobject.scale;
            _TopLeft.X = gamobject.vLocation.X - gamobject.DrawOrigin.X * gamobject.scale;
            _BottomRight.Y = gamobject.vLocation.Y + (gamobject.DrawRect.Height - gamobject.DrawOrigin.Y) * gamobject.scale;
            _TopLeft.Y = gamobject.vLocation.Y - gamobject.DrawOrigin.Y * gamobject.scale;

            _BottomLeft.X = _TopLeft.X;
            _BottomLeft.Y = _BottomRight.Y;
            _TopRight.Y = _TopLeft.Y;
            _TopRight.X = _BottomRight.X;

            return LineIntersectsWithRectangle(LineStartPoint, LineEndPoint, _TopLeft, _TopRight, _BottomLeft, _BottomRight, out IntersectionPoint);
        }

        /// <summary>
        /// Returns the segment start when both ends lie strictly inside the box; otherwise it
        /// reports the edge hit closest to the start. The box is expected to be axis-aligned, with
        /// Y growing from TopLeft down to BottomLeft.
        /// </summary>
        public static bool LineIntersectsWithRectangle(Vector2 LineStartPoint, Vector2 LineEndPoint, Vector2 TopLeft, Vector2 TopRight, Vector2 BottomLeft, Vector2 BottomRight, out Vector2 IntersectionPoint)
        {
            IntersectionPoint = Vector2.Zero;

            //first check if fully inside rectangle
            if ((LineStartPoint.X > TopLeft.X && LineStartPoint.X < TopRight.X) && (LineStartPoint.Y < BottomLeft.Y && LineStartPoint.Y > TopLeft.Y)
              && (LineEndPoint.X > TopLeft.X && LineEndPoint.X < TopRight.X) && (LineEndPoint.Y < BottomLeft.Y && LineEndPoint.Y > TopLeft.Y))
            {
                IntersectionPoint = LineStartPoint;
                return true;
            }


            //then check if each line of the rectangle intersects any of them
            Vector2 TopLineIntersection, LeftLineInteresection, RightLineIntersection, BottomLineIntersection;

            bool TopLineCollided = IntersectLineWithLine(LineStartPoint, LineEndPoint, TopLeft, TopRight, out TopLineIntersection);
            bool LeftLinecollided = IntersectLineWithLine(LineStartPoint, LineEndPoint, TopLeft, BottomLeft, out LeftLineInteresection);
            bool RightLineCollided = IntersectLineWithLine(LineStartPoint, LineEndPoint, TopRight, BottomRight, out RightLineIntersection);
            bool BottomLineIntercected = IntersectLineWithLine(LineStartPoint, LineEndPoint, BottomLeft, BottomRight, out BottomLineIntersection);
            // A value of -1 marks an edge that was not hit. Edges are taken in top, left, right,
            // bottom order, and a later edge replaces the best only when it is strictly closer. So
            // at an exact corner the earlier edge in that order wins.
            float Distancetop = -1, Distanceleft = -1, Distancetright = -1, distancebottom = -1;

            if (TopLineCollided || LeftLinecollided || RightLineCollided || BottomLineIntercected)
            {
                // Codes 1 to 4 name the winning edge in that same order. A segment passing through
                // the box hits two edges, and the nearer one is where it enters.
                int Location = -1;
                float DistanceFromClosestCollisionToLineStart = -1f;

                if (TopLineCollided)
                {
                    Distancetop = System.Math.Abs((LineStartPoint - TopLineIntersection).Length());
                    Location = 1;
                    DistanceFromClosestCollisionToLineStart = Distancetop;
                }
                if (LeftLinecollided)
                {
                    Distanceleft = System.Math.Abs((LineStartPoint - LeftLineInteresection).Length());

                    if (DistanceFromClosestCollisionToLineStart >= 0)
                    {
                        if (Distanceleft < DistanceFromClosestCollisionToLineStart)
                        {
                            Location = 2;
                            DistanceFromClosestCollisionToLineStart = Distanceleft;
                        }
                    }
                    else
                    {
                        Location = 2;
                        DistanceFromClosestCollisionToLineStart = Distanceleft;
                    }

                }
                if (RightLineCollided)
                {
                    Distancetright = System.Math.Abs((LineStartPoint - RightLineIntersection).Length());

                    if (DistanceFromClosestCollisionToLineStart >= 0)
                    {
                        if (Distancetright < DistanceFromClosestCollisionToLineStart)
                        {
                            Location = 3;
                            DistanceFromClosestCollisionToLineStart = Distancetright;
                        }
                    }
                    else
                    {
                        Location = 3;
                        DistanceFromClosestCollisionToLineStart = Distancetright;
                    }
                }
                if (BottomLineIntercected)
                {
                    distancebottom = System.Math.Abs((LineStartPoint - BottomLineIntersection).Length());

                    if (DistanceFromClosestCollisionToLineStart >= 0)
                    {
                        if (distancebottom < DistanceFromClosestCollisionToLineStart)
                        {
                            Location = 4;
                            DistanceFromClosestCollisionToLineStart = distancebottom;
                        }
                    }
                    else
                    {
                        Location = 4;
                        DistanceFromClosestCollisionToLineStart = distancebottom;
                    }
                }


                if (Location == 1)
                {
                    IntersectionPoint = TopLineIntersection;
                    return true;
                }
                else if (Location == 2)
                {
                    IntersectionPoint = LeftLineInteresection;
                    return true;
                }
                else if (Location == 3)
                {
                    IntersectionPoint = RightLineIntersection;
                    return true;
                }
                else if (Location == 4)
                {
                    IntersectionPoint = BottomLineIntersection;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Segment-against-segment test, computed the same way as IntersectLineWithLine.
        /// </summary>
        public static bool IntersectLineWithRectangle(Vector2 LineStartPoint, Vector2 LineEnd, Vector2 Line2Start, Vector2 Line2End, out Vector2 intersection)
        {
            intersection = Vector2.Zero;

            Vector2 b = LineEnd - LineStartPoint;
            Vector2 d = Line2End - Line2Start;
            float bDotDPerp = b.X * d.Y - b.Y * d.X;

            // if b dot d == 0, it means the lines are parallel so have infinite intersection points
            if (bDotDPerp == 0)
                return false;

            Vector2 c = Line2Start - LineStartPoint;
            float t = (c.X * d.Y - c.Y * d.X) / bDotDPerp;
            if (t < 0 || t > 1)
                return false;

            float u = (c.X * b.Y - c.Y * b.X) / bDotDPerp;
            if (u < 0 || u > 1)
                return false;

            intersection = LineStartPoint + t * b;

            return true;
        }


        /// <summary>
        /// Solves LineStart + t·b = Line2Start + u·d with 2D cross products. Both t and u must lie
        /// in 0..1, so the hit must be on both segments, endpoints included; collinear overlaps
        /// fail the parallel test. Example: (0,0)-(2,2) against (0,2)-(2,0) gives cross −8, t = u =
        /// 0.5 and the point (1,1).
        /// </summary>
        public static bool IntersectLineWithLine(Vector2 LineStartPoint, Vector2 LineEnd, Vector2 Line2Start, Vector2 Line2End, out Vector2 intersection)
        {
            intersection = Vector2.Zero;

            Vector2 b = LineEnd - LineStartPoint;
            Vector2 d = Line2End - Line2Start;
            float bDotDPerp = b.X * d.Y - b.Y * d.X;

            // if b dot d == 0, it means the lines are parallel so have infinite intersection points
            if (bDotDPerp == 0)
                return false;

            Vector2 c = Line2Start - LineStartPoint;
            float t = (c.X * d.Y - c.Y * d.X) / bDotDPerp;
            if (t < 0 || t > 1)
                return false;

            float u = (c.X * b.Y - c.Y * b.X) / bDotDPerp;
            if (u < 0 || u > 1)
                return false;

            intersection = LineStartPoint + t * b;

            return true;
        }

        /// <summary>
        /// Extends the line through point along dir until it meets Y = coordinate (ground) or X =
        /// coordinate (wall). The crossing may lie behind point, because the sign of the parameter
        /// is not checked. Example: point (0,10), dir (1,-1) and ground 0 give (10,0).
        /// </summary>
        public static Vector2 LineToSurfaceCollision(Vector2 point, Vector2 dir, float coordinate, out bool DidIntersect, bool IsGroundNotWall = true)
        {
            DidIntersect = true;

            if (IsGroundNotWall)
            {
                if (dir.Y == 0)
                {
                    DidIntersect = false;
                    return Vector2.Zero;
                }

                float x = point.X + (((coordinate - point.Y)) / (dir.Y)) * (dir.X);
                return new Vector2(x, coordinate);
            }

            if (dir.X == 0)
            {
                DidIntersect = false;
                return Vector2.Zero;
            }

            float y = point.Y + (((coordinate - point.X)) / (dir.X)) * (dir.Y);
            return new Vector2(coordinate, y);
        }
    }
}
