/*
 * Places a set of objects evenly around a circle and spins them about a shared origin, with a
 * rotation speed and radius that can glide toward new targets. RadialSpiralController owns the
 * RadialObject array. After CreateEvenlySpacedRadialCOntroller, each UpdateRadialController call
 * advances every angle, copies the shared radius into each object and recomputes positions. It
 * then steps speed and radius toward their targets through MathStuff.LerpFloat. SetNewSpeed and
 * SetNewRadius only set targets and rates, so the change plays out over later updates.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;


namespace PixelDice
{
    class RadialObject
    {
        public Vector2 CircleOrigin;
        public float AngleInRadians;
        public float Radius;
        public Vector2 vLocation;
        public void SetUpRadialObject(Vector2 _CircleOrigin, float _AngleInRadians, float _DistanceFromOrigin)
        {
            Radius = _DistanceFromOrigin;
            CircleOrigin = _CircleOrigin;
            AngleInRadians = _AngleInRadians;
            UpdatePosition();
        }

        public void UpdatePosition()
        {
            Vector2 Vecor = MathStuff.GetRadianToVector(AngleInRadians);
            // Position is the origin offset along the angle's direction, scaled by Radius;
            // vLocation goes stale until this is called after any of the three fields change.
            vLocation = CircleOrigin + (Vecor * Radius);
        }
    }

    class RadialSpiralController
    {

        Vector2 OriginForSpin;
        public RadialObject[] RadialObjects;
        float Radius;
        float RotationSpeed;
        float LerpTimerForSpeed;
        float TargetSpeed;
        float SpeedTransitionRate;

        float LerpTimerFor_Radius;
        float TargetRadius;
        float DIstanceTransitionRate;
        public void CreateEvenlySpacedRadialCOntroller(int NumberOfThings, Vector2 _OriginForSpin, float _FullCircleRotationTime, float _Radius)
        {
            SpeedTransitionRate = 1.0f;
            DIstanceTransitionRate = 1.0f;
            OriginForSpin = _OriginForSpin;
            RadialObjects = new RadialObject[NumberOfThings];
            // Angular step between neighbours; with 4 objects it is π/2, giving start angles 0,
            // π/2, π and 3π/2.
            float AmtToRotateEachTime = ((float)Math.PI * 2.0f) / NumberOfThings;
            float CurrentRotation = 0;
            // The given value is multiplied by 2π, so 0.5 yields π radians per unit of DeltaTime,
            // half a turn.
            RotationSpeed = ((float)Math.PI * 2.0f) * _FullCircleRotationTime;
            TargetSpeed = RotationSpeed;

            Radius = _Radius;
            TargetRadius = Radius;

            for (int index = 0; index < RadialObjects.Length; index++)
            {
                RadialObjects[index] = new RadialObject();
                RadialObjects[index].SetUpRadialObject(OriginForSpin, CurrentRotation, Radius);
                CurrentRotation += AmtToRotateEachTime;
            }
        }

        public void SetNewRadius(float NewRadius, float TransitionSpeed)
        {
            // The lerp timer restarts only when no transition is under way and the target actually
            // changes; retargeting mid-transition keeps the running timer.
            if (TargetRadius == Radius)
            {
                if (NewRadius != TargetRadius)
                {
                    LerpTimerFor_Radius = 0.0f;
                }
            }
            TargetRadius = NewRadius;
            DIstanceTransitionRate = TransitionSpeed;
        }
        public void SetNewSpeed(float NewTimePerRotation, float TrasitionSpeed)
        {
            float NewSpeed = ((float)Math.PI * 2.0f) * NewTimePerRotation;

            if (TargetSpeed == RotationSpeed)
            {
                if (TargetSpeed != NewSpeed)
                {
                    LerpTimerForSpeed = 0.0f;
                }
            }
            TargetSpeed = NewSpeed;
            SpeedTransitionRate = TrasitionSpeed;

        }

        public bool AreLerpsComplete()
        {
            bool Complete = false;
            // Exact float comparison: true only when both current values equal their targets
            // exactly.
            if (TargetSpeed == RotationSpeed && TargetRadius == Radius)
                Complete = true;
            return Complete;

        }
        public void UpdateRadialController(float DeltaTime)
        {
            for (int index = 0; index < RadialObjects.Length; index++)
            {
                // Positions use this frame's speed and radius before they are stepped below, so
                // each lerp step shows on the next update.
                RadialObjects[index].AngleInRadians += RotationSpeed * DeltaTime;
                RadialObjects[index].Radius = Radius;
                RadialObjects[index].UpdatePosition();
            }

            if (TargetSpeed != RotationSpeed)
            {
                MathStuff.LerpFloat(DeltaTime * SpeedTransitionRate, 0.5f, 0.5f, ref LerpTimerForSpeed, TargetSpeed, ref RotationSpeed);
            }
            if (Radius != TargetRadius)
                MathStuff.LerpFloat(DeltaTime * DIstanceTransitionRate, 0.5f, 0.5f, ref LerpTimerFor_Radius, TargetRadius, ref Radius);
        }
    }
}
