/*
 * Simulates a point launched under gravity that bounces on a floor line a limited number of times.
 * The constructor and Reset set the position, velocities, damping and floor. Each update applies
 * optional air friction, then gravity, then moves the point. If enabled, it reads the floor under
 * the new X from the shared static collider. On crossing the floor it snaps to it and reverses and
 * damps the vertical velocity. The update returns only this frame's displacement, so owners add it
 * to their own positions rather than using CurrentLoc.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SEngine.Particles
{
    public class BounceController
    {
        private float Gravity = 0f;
        private float HorizontalDirection = 0f;
        /// <summary>
        /// Factor applied to horizontal speed at each ground contact.
        /// </summary>
        private float HorizontalMultiplierOnBouce = 0f;
        /// <summary>
        /// Factor applied to the reversed vertical speed at each ground contact.
        /// </summary>
        private float VerticalMultiplierOnBouce = 0f;
        /// <summary>
        /// Counts down at each contact, and the point deactivates at a contact where it is already
        /// 0. With 5, the point stops on the sixth contact; with 0, it stops on the first.
        /// </summary>
        private int MaxBounces = 0;
        private float GroundY = 0f;
        /// <summary>
        /// Positive values move toward larger Y when YFlip is 1, so a negative start velocity
        /// launches the point toward smaller Y.
        /// </summary>
        private float VerticalVelocity = 0f;
        public Vector2 CurrentLoc = new Vector2();
        public bool IsActive = false;
        /// <summary>
        /// Multiplies vertical movement; -1 makes gravity pull toward smaller Y, and the floor test
        /// flips to match.
        /// </summary>
        private float YFlip = 1.0f;

        /// <summary>
        /// Shared by every instance; while set, it replaces GroundY on each update for instances
        /// that keep the flag below on.
        /// </summary>
        public static SimpleParticleCollider simpleparticlecollider = null;
        public bool UseStaticParticles_IfolliderNotNull = true;
        /// <summary>
        /// Fraction of both velocities removed per unit of time; 0 skips the step entirely.
        /// </summary>
        private float Bounce_AirFriction = 0f;

        public BounceController(Vector2 StartPosition, float _HorizontalDirection, float _GroundY = 0, float _VerticalMultiplierOnBouce = 0.3f, float _HorizontalMultiplierOnBouce = 0.5f, float ForceStartingVelocity = 150, float _Gravity = 500, int _MaxBounces = 5)
        {
            Reset(StartPosition, _HorizontalDirection, _GroundY, _VerticalMultiplierOnBouce, _HorizontalMultiplierOnBouce, ForceStartingVelocity, _Gravity, _MaxBounces);
        }

        public void InvertYForWorldOffset()
        {
            YFlip = -1;
        }

        /// <summary>
        /// Leaves YFlip, air friction and the collider flag as they were, so those carry over to
        /// the next flight.
        /// </summary>
        public void Reset(Vector2 StartPosition, float _HorizontalDirection, float _GroundY = 0, float _VerticalMultiplierOnBouce = 0.3f, float _HorizontalMultiplierOnBouce = 0.5f, float ForceStartingVelocity = 150, float _Gravity = 500, int _MaxBounces = 5)
        {
            IsActive = true;
            CurrentLoc = StartPosition;
            Gravity = _Gravity;
            HorizontalDirection = _HorizontalDirection;
            HorizontalMultiplierOnBouce = _HorizontalMultiplierOnBouce;
            VerticalMultiplierOnBouce = _VerticalMultiplierOnBouce;
            MaxBounces = _MaxBounces;
            GroundY = _GroundY;
            VerticalVelocity = ForceStartingVelocity;
        }

        public void ForceGroundY(float NewGroundY)
        {
            GroundY = NewGroundY;
        }

        public void ForceSetMaxBounces(int NewMaxBounces)
        {
            MaxBounces = NewMaxBounces;
        }

        public void ForceSetGravity(int NewGravity_Default500)
        {
            Gravity = NewGravity_Default500; 
        }

        public void SetAirFriction(float _Bounce_AirFriction)
        {
            Bounce_AirFriction = _Bounce_AirFriction;
        }

        /// <summary>
        /// Returns zero, with no change to state, when inactive or when DeltaTIme is not positive.
        /// </summary>
        public Vector2 UpdateBounceController_GetChangeFromLastFrame(float DeltaTIme)
        {
            if (IsActive)
            {
                Vector2 LastFrameLoc = CurrentLoc;
                if(DeltaTIme > 0)
                {
                    if(Bounce_AirFriction != 0)
                    {
                        // Example: a friction of 2 with DeltaTIme 0.1 removes 20% of each velocity
                        // this step.
                        VerticalVelocity -= VerticalVelocity * DeltaTIme * Bounce_AirFriction;
                        HorizontalDirection -= HorizontalDirection * DeltaTIme * Bounce_AirFriction;
                    }
                    // Velocity changes before position, so gravity already affects this frame's
                    // movement.
                    VerticalVelocity += Gravity * DeltaTIme;
                    CurrentLoc.Y += VerticalVelocity * DeltaTIme * YFlip;
                    CurrentLoc.X += HorizontalDirection * DeltaTIme;
                    if(UseStaticParticles_IfolliderNotNull && simpleparticlecollider != null)
                    {
                        // The floor is read after the X move, so the test below uses the floor
                        // under the new position.
                        GroundY = simpleparticlecollider.GetFloorNow(CurrentLoc.X);
                    }
                    // With Y inverted the point falls toward smaller Y, so the ground is passed
                    // from the other side.
                    if ((CurrentLoc.Y > GroundY && YFlip == 1) || (CurrentLoc.Y < GroundY && YFlip == -1))
                    {
                        CurrentLoc.Y = GroundY;
                        // Example: landing at 400 with a multiplier of 0.3 leaves -120, sending
                        // the point back off the floor.
                        VerticalVelocity = -VerticalVelocity;
                        VerticalVelocity *= VerticalMultiplierOnBouce;
                        HorizontalDirection *= HorizontalMultiplierOnBouce;
                        if(MaxBounces == 0)
                        {
                            IsActive = false;
                        }
                        MaxBounces--;
                    }
                }
                return CurrentLoc - LastFrameLoc;
            }
            else
            {
                return Vector2.Zero;
            }
        }
    }
}
