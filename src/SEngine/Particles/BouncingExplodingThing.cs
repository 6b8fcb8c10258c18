/*
 * A pooled sprite particle moved by a BounceController. Spawning works only while the particle is
 * inactive; it picks a random scale and launch velocities and creates a new bouncer. Each update
 * adds the bouncer's displacement to vLocation. Once the bouncing ends, a one-time fade from 1 to
 * 0 starts if a fade time was set. The particle deactivates when its alpha reaches 0, which frees
 * it for the next spawn. Spawn resets the fade time to -1, so ForceSetFadeTime and the bouncer
 * setters must be called after spawning.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;
using PixelDice;

namespace SEngine.Particles
{
    public class BouncingExplodingThing : AnimatedGameObject
    {
        /// <summary>
        /// Null until the first spawn; each spawn replaces it with a new controller.
        /// </summary>
        private BounceController bouncer;
        private float FadeTime;
        private bool HasStartedFade = false;
        private bool UseStaticParticles;
        /// <summary>
        /// Delay before the fade starts, passed to SetColourDelay once bouncing ends.
        /// </summary>
        private float FadeDelay;

        public BouncingExplodingThing(Rectangle DrawRectangle)
        {
            DrawRect = DrawRectangle;
            bActive = false;
            SetDrawOriginToCentre();
            DrawOrigin.Y = DrawRect.Height;
            IsAnimating = false;
        }

        /// <summary>
        /// Sets the bouncer's floor level and needs a prior spawn, since the bouncer is created
        /// there.
        /// </summary>
        public void ForceGroundX(float NewFloor)
        {
            bouncer.ForceGroundY(NewFloor);
        }

        public void ForceSetMaxBounces(int NewMaxBounces)
        {
            bouncer.ForceSetMaxBounces(NewMaxBounces); 
        }

        public void ForceSetGravity(int NewGravity_Default500)
        {
            bouncer.ForceSetGravity(NewGravity_Default500);
        }

        /// <summary>
        /// Clearing HasStartedFade lets a new fade trigger once bouncing is done.
        /// </summary>
        public void ForceSetFadeTime(float NewFadeTime,float _FadeDelay = 0)
        {
            FadeDelay = _FadeDelay;
            FadeTime = NewFadeTime;
            HasStartedFade = false;
        }

        /// <summary>
        /// Stored so that later spawns copy it into their new bouncer, and also applied to the
        /// current bouncer if one exists.
        /// </summary>
        public void SetUseStaticParticles(bool Use)
        {
            UseStaticParticles = Use;
            if(bouncer != null)
            {
                bouncer.UseStaticParticles_IfolliderNotNull = Use;
            }
        }

        /// <summary>
        /// Returns false while the particle is active, so a pool can move on to another instance.
        /// </summary>
        public bool SpawnBouncingExploditingThing(Vector2 StartPosition, Random Rnd, float MinScale, float MaxScale, int StartVerticalMin = -250, int StartVerticalMax = -050, int MinHorizontal = -100, int MaxHorizontalDirection = 100, float GroundPos = 00, float Gravity = 500)
        {
            if (!bActive)
            {
                FadeTime = -1;
                HasStartedFade = false;
                bActive = true;
                vLocation = StartPosition;
                // Scale is drawn in hundredths with an exclusive upper bound: 0.5 to 1.5 gives
                // 0.50 to 1.49.
                scale = Rnd.Next((int)(MinScale * 100), (int)(MaxScale * 100)) * 0.01f;
                // The vertical start range defaults to negative values, which launch the particle
                // toward smaller Y; the bounce damping is fixed at 0.3 vertical and 0.5
                // horizontal.
                bouncer = new BounceController(StartPosition, Rnd.Next(MinHorizontal, MaxHorizontalDirection), GroundPos, 0.3f, 0.5f, Rnd.Next(StartVerticalMin, StartVerticalMax), Gravity);
                bouncer.UseStaticParticles_IfolliderNotNull = UseStaticParticles;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Call only after a spawn, because bouncer is null before one.
        /// </summary>
        public bool AreAllBouncesComplete()
        {
            return !bouncer.IsActive;
        }

        public void UpdateBouncingExplodingThing(float DeltaTime)
        {
            if (bActive)
            {
                vLocation += bouncer.UpdateBounceController_GetChangeFromLastFrame(DeltaTime);
                // A FadeTime of -1, set at spawn, means no fade unless one was set afterwards;
                // HasStartedFade makes the fade start only once.
                if(!bouncer.IsActive && !HasStartedFade && FadeTime >= 0)
                {
                    HasStartedFade = true;
                    // Requests a blend from alpha 1 to 0 over FadeTime.
                    SetAlpha(true, FadeTime, 1f, 0f);
                    SetColourDelay(FadeDelay);
                }
                UpdateColours(DeltaTime);
                // Deactivation needs alpha to be exactly 0, so without a fade the particle stays
                // active and drawn after its bouncing ends.
                if (fAlpha == 0)
                {
                    bActive = false;
                }

                if (IsAnimating) { UpdateAnimation(DeltaTime); }
            }
        }

        public void DrawBouncingExplodingThing(SpriteBatch pointspritebatch,Texture2D Sprite,bool WillWorldOffsetDraw = true)
        {
            if (bActive)
            {
                if (WillWorldOffsetDraw)
                {
                    WorldOffsetDraw(pointspritebatch, Sprite);
                }
                else
                {
                    Draw(pointspritebatch,Sprite);
                }
            }
        }
    }
}
