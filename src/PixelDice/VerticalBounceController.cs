/*
 * Simulates a dropped item in 2D with Y growing downward. SetUp_DropItem sets speed, gravity,
 * drag, bounciness and grip and starts the fall, and SetFlootHeight and EnableWalls set the floor
 * and optional side walls. Each UpdateBouncer call adds gravity, bleeds horizontal speed toward
 * zero, reflects off walls and moves. On passing the floor it clamps and bounces, stopping once a
 * rebound is slower than the grip, after which updates do nothing until set-up runs again.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PixelDice
{
    class VerticalBounceController
    {
        float Gravity;
       
        float Acceleration;
        float Bouncyness_ZeroToOne;
        Vector2 Speed;
       public Vector2 Position;
        float HorizontalDrag;
        float HorizontalDragOnImpact;
        /// <summary>
        /// Stays 0 until SetFlootHeight is called.
        /// </summary>
        public float FloorHeight;

        float Grip;
        public bool Falling;

        float LeftWall;
        float RightWall;
        bool WallsEnabled;
        public void SetUp_DropItem(float GravityMultiplier,float AccelerationMultiplier,
            float _Bouncyness_ZeroToOne, Vector2 StartingPosition, Vector2 StartingSpeed,
            float _HorizontalDrag, float _HorizontalDragOnImpact,
            float GripToFloorMultiplier_ThisStopsTheBounce
            )
        {

            // Grip is the rebound speed below which bouncing ends, so multiplier 1 gives 10.
            // Gravity is 2000 times its multiplier.
            Grip = 10f * GripToFloorMultiplier_ThisStopsTheBounce;
            Speed = StartingSpeed;
            Bouncyness_ZeroToOne = _Bouncyness_ZeroToOne;
            Gravity = 2000f * GravityMultiplier;
            Acceleration = 500f * AccelerationMultiplier;
            Position = StartingPosition;
            HorizontalDrag = _HorizontalDrag;
            HorizontalDragOnImpact = _HorizontalDragOnImpact;
            Falling = true;
        }

        public void SetFlootHeight(float _floorHeight)
        {
            FloorHeight = _floorHeight;
        }

        
        public void EnableWalls(float _LeftWall,float _RightWall)
        {
            WallsEnabled = true;
            LeftWall = _LeftWall;
            RightWall = _RightWall;
        }
        public void UpdateBouncer(float DeltaTime)
        {
            #region Falling
            if (Falling == true)
            {
              
                Speed.Y += DeltaTime * Gravity;
                if (Speed.X != 0f)
                {
                    bool SpeedPositive = true;

                    if (Speed.X < 0f)
                        SpeedPositive = false;

                    // Drag pulls speed toward zero, and the checks below clamp at zero so it never
                    // flips direction. For example, speed 5 with drag 1000 over 0.016 s would
                    // reach -11 and is set to 0.
                    Speed.X -= (SpeedPositive ? HorizontalDrag : -HorizontalDrag) * DeltaTime;
                    
                    if (SpeedPositive)
                    {
                        if (Speed.X < 0f)
                        {
                            Speed.X = 0f;
                        }
                    }
                    else
                    {
                        if (Speed.X > 0f)
                        { Speed.X = 0f; }
                    }
                    // Walls are checked before the move and only while horizontal speed is
                    // non-zero. A crossing is clamped to the wall and the horizontal speed
                    // mirrored.
                    if (WallsEnabled == true)
                    {
                        if (Position.X < LeftWall)
                        {
                            Position.X = LeftWall;
                            Speed.X = -Speed.X;
                        }
                        else if (Position.X > RightWall)
                        {
                            Speed.X = -Speed.X;
                            Position.X = RightWall;
                        }
                    }
                }
                Position += Speed * DeltaTime;
                // A floor crossing clamps to FloorHeight, reverses vertical speed scaled by
                // bounciness, and scales horizontal speed by the impact drag. An impact at 400
                // with bounciness 0.5 rebounds at 200, above grip 10, so bouncing continues. An
                // impact at 15 gives 7.5, below grip, so both speeds become zero and the fall
                // ends.
                if (Position.Y > FloorHeight)
                {
                    Position.Y = FloorHeight;
                    Speed.Y = -Speed.Y;
                    Speed.Y *= Bouncyness_ZeroToOne;
                    Speed.X *= HorizontalDragOnImpact;
                    if (Grip > -Speed.Y)
                    {
                        Speed.Y = 0f;
                        Speed.X = 0f;
                        Falling = false;
                    }
                }
            }

            #endregion

        }
    }
}
