using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using System;
using Galvovio = SEngine.Sengine;

namespace SEngine.Lerp
{
    public class SpringLerp
    {
        /// <summary>
        /// The intensity (greatness) of the peak negative height. This is typically a decimal between 0 and -1.
        /// </summary>
        float StartValue;

        float OriginalSTartValue;

        /// <summary>
        /// Where does the spring lerp finish.
        /// </summary>
        float TargetValue;

        /// <summary>
        /// The time at which the spring first goes through the first 0 point.
        /// Secretly this number is (1/TimeToFirstZero*4).
        /// </summary>
        float TimeToFirstZero;

        /// <summary>
        /// How quickly does the spring stop moving after the last peak.
        /// Secretly this number is (1/DampeningTime).
        /// </summary>
        float DampeningTime;

        /// <summary>
        /// Once 100% this effect has ended.
        /// </summary>
        float DampTimer;

        /// <summary>
        /// The current value of the spring.
        /// </summary>
        public float Value;

        float Timer;

        float PeakHeigh_MustBeNegative;

        bool IsDampening;

        public bool ISAtive;

        /// <summary>
        /// This is a rough estimate of the total time this will take. It goes past 1 if its active.
        /// </summary>
        float DampenerTester;

        /// <summary>
        /// How many up down movements does the spring make.
        /// </summary>
        float Bounces;

        float Delay;

        float BounceTimer;


        /// <summary>
        /// Create a spring lerp to move things elastic.
        /// This creates a lerp between two values.
        /// Negative values bounce out the opposite way. 
        /// This means that the Start Value needs to be less than the TargetValue.
        /// </summary>
        /// <param name="_StartValue">The intensity (greatness) of the peak negative height. This is typically a decimal between 0 and -1.</param>
        /// <param name="_TargetValue">Where does the spring lerp finish.</param>
        /// <param name="_TimeToFirstZero">The time at which the spring first goes through the first 0 point.</param>
        /// <param name="_DampeningTime">How quickly does the spring stop moving after the last peak.</param>
        /// <param name="_Bounces">How many up down movements does the spring make.</param>
        public SpringLerp(float _StartValue = -1, float _TargetValue = 0, float _TimeToFirstZero = 0.15f, float _DampeningTime = 0.7f, float _Bounces = 5, float _PeakHeigh_MustBeNegative = -0.3f)
        {
            ISAtive = true;
            StartValue = _StartValue;
            Value = _StartValue;
            TimeToFirstZero = _TimeToFirstZero;
            TargetValue = _TargetValue;

            // The stored value is a rate, not a duration: one quarter of the timer cycle per
            // _TimeToFirstZero seconds, e.g. 0.15 gives 1/(0.15*4) ≈ 1.67 timer units per second.
            // A zero argument yields infinity.
            TimeToFirstZero = 1.0f / (_TimeToFirstZero * 4.0f);

            // Stored as a rate so DampTimer, which starts at 1, runs out after _DampeningTime
            // seconds, e.g. 0.7 gives about 1.43 per second. A zero argument yields infinity.
            DampeningTime = 1 / _DampeningTime;
            IsDampening = false;
            DampTimer = 1.0f;
            Bounces = _Bounces;
            PeakHeigh_MustBeNegative = _PeakHeigh_MustBeNegative;

            OriginalSTartValue = _StartValue;
        }

        public void SetDelay(float _Delay)
        {
            Delay = _Delay;
        }

        public void SetComplete()
        {
            ISAtive = false;
            Value = TargetValue;
        }

        public bool IsComplete()
        {
            return !ISAtive;
        }

        public void UpdateSpringLerp(float DeltaTime)
        {
            if (ISAtive)
            {
                if (Delay > 0)
                {
                    Delay -= DeltaTime;
                    return;
                }

                DampenerTester += DeltaTime;

                //**Post Bounces

                float useDampValue = 1.0f;

                if (IsDampening)
                {
                    //Dampen down
                    //we want to change the shape values like speed and size over time too, so this will lag out the numbers.
                    DampTimer -= DeltaTime * DampeningTime;//slows the whatever lerp function to zero.

                    if (DampTimer <= 0)
                    {
                        //This has finished and the place it should go is set.
                        ISAtive = false;
                        Value = TargetValue;
                        return;
                    }

                    // Scales how far Value may sit from TargetValue, so the swing shrinks as
                    // DampTimer falls.
                    useDampValue = SinCurves.GetEaseinCurveValue(DampTimer);
                }


                //a bounce is when the curve goes below the center point (position when both at the top and bottom of the calculate)

                //**End Post Bounces

                bool checkwhichdirection = Timer < 0.5f;

                //progress towards target (0.5f is the target with different offset point rules for dampeining,)
                float pertimerforframe = DeltaTime * TimeToFirstZero * (1.0f / DampTimer);
                Timer += pertimerforframe;      //progress towards target (0.5f is the target with different offset point rules for dampeining,)
                BounceTimer += pertimerforframe;//bounce to show when the curve is off center

                //start to stretch toward small peak.
                if (Timer >= 0.25f)
                {
                    // Dampening starts at the first quarter of the cycle and stays on; nothing
                    // shown clears it.
                    IsDampening = true;
                }



                bool hasJustrewinded = false;
                //the parts of the lerp than check the bounce number.
                if (Timer > 1.0f)
                {
                    hasJustrewinded = true;
                    // Timer wraps into [0,1) so the curve repeats. The wrap frame is flagged so
                    // the crossing test below skips it, because the wrap is not a crossing of 0.5.
                    Timer -= 1.0f;
                }


                if (BounceTimer > 0.5f)
                {
                    // One bounce is counted for every half cycle of progress, which BounceTimer
                    // tracks separately from the wrapping Timer.
                    BounceTimer -= 0.5f;
                    //a bounce is when it goes one bellow the center the return to thecenter
                    Bounces -= 1;
                }

                if (Bounces <= 0 && !hasJustrewinded)
                {
                    // Finishes only after the bounces are used up and Timer crosses 0.5 during
                    // this frame, the direction of the crossing being taken from the value before
                    // the step.
                    if ((checkwhichdirection && Timer >= 0.5f) ||
                        (!checkwhichdirection && Timer <= 0.5f))
                    {
                        ISAtive = false;
                        Value = TargetValue;
                        return;
                    }
                }


                float useValue = SinCurves.GetCustomCurve_Zero_One_Zero(Timer, SinCurveType.SmoothCurve);
                // The curve output is doubled, so a curve value of 0.5 gives TargetValue, 0 gives
                // StartValue, and 1 overshoots by the same distance on the far side.
                Value = StartValue + (TargetValue - StartValue) * useValue * 2;

                //pust the value to the damped center.
                if (IsDampening)
                {
                    float DistanceFromTarget = Value - TargetValue;
                    DistanceFromTarget *= useDampValue;


                    Value = TargetValue + DistanceFromTarget;

                    // While StartValue lies below the peak limit, it is pulled up toward
                    // PeakHeigh_MustBeNegative so later swings are no deeper than that limit.
                    if (StartValue < PeakHeigh_MustBeNegative)
                    {
                        if (hasJustrewinded || Timer > 0.5f)
                        {
                            StartValue = PeakHeigh_MustBeNegative;
                        }
                        else
                        {
                            // Between Timer 0.25 and 0.5, per runs from 0 to 1, and StartValue is
                            // never set above the limit. Example with original -1 and limit -0.3:
                            // at Timer 0.3, per 0.2, downval 0.7, StartValue -0.3+0.5 = 0.2, which
                            // the clamp brings back to -0.3.
                            float per = (Timer - 0.25f) * 4.0f;
                            float downval = (PeakHeigh_MustBeNegative - OriginalSTartValue) * 1.0f;
                            float scalled = downval - per;
                            StartValue = PeakHeigh_MustBeNegative + scalled;

                            if (StartValue > PeakHeigh_MustBeNegative)
                            {
                                StartValue = PeakHeigh_MustBeNegative;
                            }
                        }
                    }
                }
            }
        }
    }

    public class LerpHandler_Vector3
    {
        float LerpTimer;

        /// <summary>
        /// This value multiplies the speed of the lerp.  Set this after calling SetLerp(...).
        /// </summary>
        public float MultiplySpeed;
        public Vector3 Value;
        public Vector3 TargetValue;

        Vector3 PerviousCheckValue;

        public float EaseOutSpeed;
        public float EaseInSpeed;

        public void SetLerp(bool SetStartingSize, Vector3 StartSize, Vector3 TargetSize, float SpeedMult, bool ForceResetSpeed = false)
        {
            // The ease-in timer restarts only when the target changes or a reset is forced, so
            // setting the same target again keeps the current speed.
            if (TargetSize != TargetValue || ForceResetSpeed)
            {
                LerpTimer = 0;
            }

            MultiplySpeed = SpeedMult; // make this happen on the top.

            TargetValue = TargetSize;
            if (SetStartingSize)
                Value = StartSize;

            EaseOutSpeed = 0.5f;
            EaseInSpeed = 0.5f;

            // Baseline for the stall check in UpdateLerpHandler.
            PerviousCheckValue = Value;
        }


        /// <summary>
        /// Returns true when lerp is complete.
        /// </summary>
        /// <param name="DeltaTime"></param>
        /// <returns></returns>
        public bool UpdateLerpHandler(float DeltaTime)
        {
            bool ReturntopLerp = false;
            if (TargetValue != Value)
            {
                // EaseInSpeed and EaseOutSpeed are passed into the ease-out and ease-in slots of
                // LerpVector3. Both are set to 0.5 in SetLerp, so the order matters only if one is
                // changed.
                LerpMath.LerpVector3(DeltaTime * MultiplySpeed, EaseInSpeed, EaseOutSpeed, ref LerpTimer, TargetValue, ref Value);
                // If a step leaves Value unchanged and it is within 1 unit of the target, it is
                // snapped there so the method can report completion.
                if (PerviousCheckValue == Value)
                {
                    if (DeltaTime > 0)
                    {
                        if ((TargetValue - Value).Length() < 1)
                        {
                            Value = TargetValue;
                        }
                    }
                }
                else { PerviousCheckValue = Value; }
            }
            else { ReturntopLerp = true; }

            return ReturntopLerp;
        }
    }

    public class NumberLerp
    {
        /// <summary>
        /// The final value. should be an interger, but we're shifting values.
        /// </summary>
        public int CurrentTargetValue_DoNotDraw;

        float CountDownSpeedForValue;


        public float CurrentTransitioningValue;
        float ValueAtLastSet;

        float TimeForTransition;

        float LerpDelay;

        public void SetBasicNumberAndTarget(int BaseValue, float TransitionTime)
        {
            CurrentTargetValue_DoNotDraw = BaseValue;
            ValueAtLastSet = BaseValue;
            CurrentTransitioningValue = BaseValue;
            TimeForTransition = TransitionTime;
        }

        public void AddOrRemoveValue(int NumberToAddOrRemove_NegativeToRemove)
        {

            CurrentTargetValue_DoNotDraw += NumberToAddOrRemove_NegativeToRemove;
            SetLerpSpeed();
        }

        public void SetDelay(float Delay)
        {
            LerpDelay = Delay;
        }

        public void SetNewValue(int NewTargetValue)
        {
            CurrentTargetValue_DoNotDraw = NewTargetValue;
            SetLerpSpeed();

        }
        void SetLerpSpeed()
        {
            // The speed is recomputed from the current drawn value, so a change in the middle of a
            // transition still takes TimeForTransition seconds from here. Example: showing 10, new
            // target 40, time 2 gives +15 per second. A TimeForTransition of zero gives an
            // infinite speed, which the clamps in UpdateNumberLerp cut back to the target.
            float ValueDifference = CurrentTransitioningValue - CurrentTargetValue_DoNotDraw;
            ValueAtLastSet = CurrentTransitioningValue;
            CountDownSpeedForValue = -(ValueDifference / TimeForTransition);
        }

        public float GetPercentThroughTRansition()
        {
            if (LerpDelay <= 0)
            {
                float C1 = CurrentTransitioningValue - ValueAtLastSet;
                float C2 = CurrentTargetValue_DoNotDraw - ValueAtLastSet;
                // If the target equals the value at the last set, there is nothing to transition.
                if (C2 == 0)
                {
                    return 1;
                }
                C1 /= C2;

                return Math.Abs(C1);
            }

            return 0;
        }

        /// <summary>
        /// Reutrns true when the number it ticks down to has changed.
        /// </summary>
        /// <param name="DeltaTime"></param>
        /// <returns></returns>
        public bool UpdateNumberLerp(float DeltaTime)
        {
            bool ReturnCountDownstage = false;

            if (LerpDelay > 0)
            {
                LerpDelay -= DeltaTime;
            }
            else if (CurrentTransitioningValue != CurrentTargetValue_DoNotDraw)
            {
                bool IncreasedScore = true;
                // The integer part before the step is kept so the return value reports only
                // changes in the whole number shown.
                int OriginalValue = (int)CurrentTransitioningValue;

                // so this looks fubard but when the game increases its score, it actualy decreses the number in a timeline.
                if (CurrentTransitioningValue < CurrentTargetValue_DoNotDraw)
                {
                    IncreasedScore = false;
                }

                CurrentTransitioningValue += CountDownSpeedForValue * DeltaTime;

                if (IncreasedScore && CurrentTransitioningValue < CurrentTargetValue_DoNotDraw)
                {
                    CurrentTransitioningValue = CurrentTargetValue_DoNotDraw;
                }
                else if (!IncreasedScore && CurrentTransitioningValue > CurrentTargetValue_DoNotDraw)
                {
                    CurrentTransitioningValue = CurrentTargetValue_DoNotDraw;
                }

                // True only when the step crosses an integer boundary, e.g. 12.9 to 13.2, not 12.2
                // to 12.8.
                if (OriginalValue != (int)CurrentTransitioningValue)
                {
                    ReturnCountDownstage = true;
                }
            }

            return ReturnCountDownstage;
        }

        public bool LerpComplete()
        {
            bool ReturnResult = false;

            if (CurrentTargetValue_DoNotDraw == CurrentTransitioningValue)
            {
                ReturnResult = true;
            }

            return ReturnResult;
        }

    }

    public class PopLerper
    {
        public delegate void OnReachedEndThisFrame();

        float m_initialValue;
        float m_currentValue;
        float m_targetValue;

        public float m_peakValue;
        float m_endValue;

        //You can also imagine these being multipliers in the "speed" of lerping.
        float m_lerpFactor;
        float m_lerpFactorTowardEnd;
        float m_lerpMultiplier;

        float m_delay;

        bool m_hasReachedPeakValue;
        bool m_completed;

        float m_delayTimeElapsed;

        bool m_isPeakValueLessThanInitial;

        OnReachedEndThisFrame m_onReachedEndThisFrame;
        float Delay;

        public bool IsPeakValueLessThanInitial
        {
            get { return m_isPeakValueLessThanInitial; }
        }

        public float CurrentValue
        {
            get { return m_currentValue; }
        }

        public float PeakValue
        {
            get { return m_peakValue; }
        }

        public float TargetValue
        {
            get { return m_targetValue; }
        }

        public bool HasCompleted
        {
            get { return m_completed; }
        }

        public float LerpMultiplier
        {
            get { return m_lerpMultiplier; }
            set { m_lerpMultiplier = value; }
        }

        /// <summary>
        /// Forces construction through the public constructor, which sets m_lerpMultiplier before
        /// Init.
        /// </summary>
        PopLerper() { }
        public PopLerper(float _startingValue = 0.0f, float _peakValue = 1.5f, float _endValue = 1.0f, float _lerpFactorTowardPeak = 0.4f, float _lerpFactorTowardEnd = 0.2f, float _delay = 0.0f, OnReachedEndThisFrame _onReachedEndThisFrame = null)
        {
            m_lerpMultiplier = 4.0f;

            Init(_startingValue, _peakValue, _endValue, _lerpFactorTowardPeak, _lerpFactorTowardEnd, _delay, _onReachedEndThisFrame);
        }

        public void Init(float _startingValue, float _peakValue, float _endValue, float _lerpFactorTowardPeak, float _lerpFactorTowardEnd, float _delay, OnReachedEndThisFrame _onReachedEndThisFrame = null)
        {
            m_initialValue = _startingValue;
            m_currentValue = _startingValue;

            m_targetValue = m_peakValue = _peakValue;
            m_endValue = _endValue;

            m_lerpFactor = _lerpFactorTowardPeak;
            m_lerpFactorTowardEnd = _lerpFactorTowardEnd;

            m_delay = _delay;

            m_delayTimeElapsed = 0;

            m_hasReachedPeakValue = false;
            m_completed = false;

            // Fixes at Init which side the peak lies on, so the peak test below checks the right
            // direction.
            m_isPeakValueLessThanInitial = (m_peakValue < m_initialValue);

            m_onReachedEndThisFrame = _onReachedEndThisFrame;
        }

        void ConsumeOnReachedEndThisFrameCallback()
        {
            if (m_onReachedEndThisFrame != null)
            {
                m_onReachedEndThisFrame();
                // Cleared after the call so the callback runs at most once for each Init.
                m_onReachedEndThisFrame = null;
            }
        }

        public void SetDelay(float _Delay)
        {
            Delay = _Delay;
        }

        public void SetComplete()
        {
            m_completed = true;
            m_currentValue = m_endValue;
        }

        public POPLERPER_STATUS OnUpdate(float DeltaTime)
        {
            // This delay, set through SetDelay, is separate from m_delay given to Init. Both must
            // run out before movement starts, and this one counts down first.
            if (Delay > 0)
            {
                Delay -= DeltaTime;
                return POPLERPER_STATUS.DELAYED;

            }
            // Frames with no elapsed time report DELAYED and leave the state unchanged.
            if (DeltaTime <= 0)
            {
                return POPLERPER_STATUS.DELAYED;
            }

            m_delayTimeElapsed += DeltaTime;
            if (m_delayTimeElapsed < m_delay)
                return POPLERPER_STATUS.DELAYED;

            if (m_completed)
                return POPLERPER_STATUS.COMPLETED;

            POPLERPER_STATUS status = (m_hasReachedPeakValue ? POPLERPER_STATUS.LERPING_TOWARD_END : POPLERPER_STATUS.LERPING_TOWARD_PEAK);

            // Test for the ideal speed from this very moment.
            float vIdealSpeedThisFrame = (m_targetValue - m_currentValue) * m_lerpFactor * (DeltaTime * 60.0f);

            float lerpMultiplierFactorDeltaTime = DeltaTime * m_lerpMultiplier;

            //Increase speed if we still have to go some time.
            vIdealSpeedThisFrame += (m_targetValue > m_currentValue) ? (lerpMultiplierFactorDeltaTime * m_lerpFactor) : (-lerpMultiplierFactorDeltaTime * m_lerpFactor);

            m_currentValue += vIdealSpeedThisFrame;

            if (m_hasReachedPeakValue)
            {
                if (m_lerpFactor != 0)
                {
                    // The end clamp depends on the direction of this frame's step, so ending above
                    // or below the peak both finish when they pass m_endValue.
                    if (vIdealSpeedThisFrame > 0.0f)
                    {
                        if (m_currentValue > m_endValue)
                        {
                            m_currentValue = m_endValue;

                            if (!m_completed)
                            {
                                m_completed = true;
                                status = POPLERPER_STATUS.REACHED_END_THIS_FRAME;
                                ConsumeOnReachedEndThisFrameCallback();
                            }
                        }
                    }
                    else
                    {
                        if (m_currentValue < m_endValue)
                        {
                            m_currentValue = m_endValue;

                            if (!m_completed)
                            {
                                m_completed = true;
                                status = POPLERPER_STATUS.REACHED_END_THIS_FRAME;
                                ConsumeOnReachedEndThisFrameCallback();
                            }
                        }
                    }
                }
            }
            else
            {
                if (m_isPeakValueLessThanInitial)
                {
                    if (m_currentValue <= m_peakValue)
                    {
                        m_hasReachedPeakValue = true;

                        m_currentValue = m_peakValue;
                        // After the peak, the lerp aims at the end value with its own factor.
                        m_targetValue = m_endValue;
                        m_lerpFactor = m_lerpFactorTowardEnd;

                        status = POPLERPER_STATUS.REACHED_PEAK_THIS_FRAME;
                    }
                }
                else
                {
                    if (m_currentValue >= m_peakValue)
                    {
                        m_hasReachedPeakValue = true;

                        m_currentValue = m_peakValue;
                        m_targetValue = m_endValue;
                        m_lerpFactor = m_lerpFactorTowardEnd;

                        status = POPLERPER_STATUS.REACHED_PEAK_THIS_FRAME;
                    }
                }
            }

            return status;
        }
    }


    public class RadialObject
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
            Vector2 End_PosVector = MathStuff.GetRadianToVector(AngleInRadians);
            vLocation = CircleOrigin + (End_PosVector * Radius);
            // Only Y is scaled, after the origin is added, so the origin's Y is scaled as well and
            // the ring becomes an ellipse.
            vLocation.Y *= Galvovio.ScreenRatioUpwardsMultiplier.Y;
        }

    }



    public class RadialSprialController
    {
        /// <summary>
        /// This is where the center of the origin is for the radial gameobjects.
        /// </summary>
        Vector2 OriginForSpin;
        public RadialObject[] RadialObjects;

        /// <summary>
        /// This value is how much the radius effects the radialobjects location.
        /// </summary>
        float Radius;
        float RotationSpeed;
        float LerpTimerForSpeed;
        float TargetSpeed;
        //this is going to the be the speed of the lerper.
        float SpeedTransitionRate;

        float LerpTimerFor_Radius;
        float TargetRadius;
        float DIstanceTransitionRate;


        /// <summary>
        /// The transition rate is the speed of change in distance and speed of rotation.
        /// Making this number higher makes the lerp faster.
        /// </summary>
        /// <param name="NumberOfThings"></param>
        /// <param name="_OriginForSpin"></param>
        /// <param name="_FullCircleRotationTime"></param>
        /// <param name="_Radius"></param>
        public void CreateEvenlySpacedRadialController(int NumberOfThings, Vector2 _OriginForSpin, float _FullCircleRotationTime, float _Radius)
        {
            SpeedTransitionRate = 1;
            DIstanceTransitionRate = 1;

            OriginForSpin = _OriginForSpin;
            RadialObjects = new RadialObject[NumberOfThings];

            // For NumberOfThings 0 the gap is infinite, but the loop then never runs. For 4 items
            // the gap is π/2.
            float RadianGap = (MathHelper.TwoPi / NumberOfThings);

            float CurrentRadian = 0;

            // Despite the parameter name, this is used as turns per second, e.g. 0.5 gives π
            // radians per second.
            RotationSpeed = MathHelper.TwoPi * _FullCircleRotationTime;
            TargetSpeed = RotationSpeed;
            Radius = _Radius;
            TargetRadius = Radius;

            for (int i = 0; i < RadialObjects.Length; i++)
            {
                RadialObjects[i] = new RadialObject();
                RadialObjects[i].SetUpRadialObject(OriginForSpin, CurrentRadian, Radius);
                CurrentRadian += RadianGap;

            }
        }

        public float GetRotationSpeed()
        {
            return RotationSpeed;
        }

        public void SetNewRadius(float NewRadius, float TransitionSpeed)
        {
            // The ease timer restarts only if no radius lerp is running, so retargeting during a
            // lerp keeps its current speed.
            if (TargetRadius == Radius && NewRadius != TargetRadius)
            {
                LerpTimerFor_Radius = 0;
            }

            TargetRadius = NewRadius;
            DIstanceTransitionRate = TransitionSpeed;

        }

        public void SetNewSpeed(float NewTimePerRotation, float TrasitionSpeed)
        {
            // With -1 the value is applied at once and used as raw radians per second, without the
            // 2π factor used on the lerped path.
            if (TrasitionSpeed == -1)
            {
                TargetSpeed = NewTimePerRotation;
                RotationSpeed = NewTimePerRotation;
                return;
            }

            float NewSpeed = MathHelper.TwoPi * NewTimePerRotation;
            if (TargetSpeed == RotationSpeed && TargetSpeed != NewSpeed)
            {
                LerpTimerForSpeed = 0;
            }

            TargetSpeed = NewSpeed;
            SpeedTransitionRate = TrasitionSpeed;
        }

        public bool AreLerpsComplete()
        {
            bool ReturnResult = false;

            if (TargetSpeed == RotationSpeed && TargetRadius == Radius)
            {
                ReturnResult = true;
            }

            return ReturnResult;
        }


        public void UpdateRadialController(float DeltaTime)
        {
            for (int i = 0; i < RadialObjects.Length; i++)
            {
                // Every object advances by the same angle, so their spacing stays even. The radius
                // set below is last frame's value, because the lerps run after this loop.
                RadialObjects[i].AngleInRadians += RotationSpeed * DeltaTime;
                RadialObjects[i].Radius = Radius;
                RadialObjects[i].UpdatePosition();
            }

            if (TargetSpeed != RotationSpeed)
            {
                LerpFloat(DeltaTime * SpeedTransitionRate, 0.5f, 0.5f, ref LerpTimerForSpeed, TargetSpeed, ref RotationSpeed);
            }
            if (Radius != TargetRadius)
            {
                LerpFloat(DeltaTime * DIstanceTransitionRate, 0.5f, 0.5f, ref LerpTimerFor_Radius, TargetRadius, ref Radius);
            }


        }

        /// <summary>
        /// Sets a value & changes its acceleration/speed to match the target similarly to an acceleration curve.
        /// </summary>
        /// <param name="DeltaTime"></param>
        /// <param name="EaseOutSpeed"></param>
        /// <param name="EaseInSpeed"></param>
        /// <param name="LerpTimer">Timer used to ease in & out.</param>
        /// <param name="TargetValue"></param>
        /// <param name="Value"></param>
        public static void LerpFloat(float DeltaTime, float EaseOutSpeed, float EaseInSpeed, ref float LerpTimer, float TargetValue, ref float Value)
        {
            Vector2 TargeVector = new Vector2(TargetValue, 0);
            Vector2 LocVector = new Vector2(Value, 0);
            LerpVector(DeltaTime, EaseOutSpeed, EaseInSpeed, ref LerpTimer, TargeVector, ref LocVector);
            Value = LocVector.X;
        }

        /// <summary>
        /// Sets a vector & changes its acceleration/speed to match the target similarly to an acceleration curve.
        /// </summary>
        /// <param name="DeltaTime"></param>
        /// <param name="EaseOutSpeed"></param>
        /// <param name="EaseInSpeed"></param>
        /// <param name="LerpTimer">Timer used to ease in & out.</param>
        /// <param name="vTargetLocation"></param>
        /// <param name="vLocation"></param>
        public static void LerpVector(float DeltaTime, float EaseOutSpeed, float EaseInSpeed, ref float LerpTimer, Vector2 vTargetLocation, ref Vector2 vLocation)
        {
            Vector3 vLocationVector3 = new Vector3(vLocation.X, vLocation.Y, 0);
            LerpVector3(DeltaTime, EaseOutSpeed, EaseInSpeed, ref LerpTimer, new Vector3(vTargetLocation.X, vTargetLocation.Y, 0), ref vLocationVector3);

            vLocation = new Vector2(vLocationVector3.X, vLocationVector3.Y);
        }


        public static void LerpVector3_smoothed(float DeltaTime, float TotalLerpTime, Vector3 TotalDistance, ref float LerpTimer, ref float LerpModifierValue_startatzero, Vector3 vTargetLocation, ref Vector3 vLocation)
        {
            // Only LerpTimer is changed here. The location and the other ref arguments are never
            // written.
            LerpTimer = LerpTimer + DeltaTime / TotalLerpTime;


            float useLerpTimer = LerpTimer;
            if (LerpTimer > 0.5f)
            {
                useLerpTimer = LerpTimer - 0.5f;
            }
        }


        /// <summary>
        /// Sets a vector & changes its acceleration/speed to match the target similarly to an acceleration curve.
        /// </summary>
        /// <param name="DeltaTime"></param>
        /// <param name="EaseOutSpeed"></param>
        /// <param name="EaseInSpeed"></param>
        /// <param name="LerpTimer">Set this to zero to use a Vector3 to Vector3 Transition.</param>
        /// <param name="vTargetLocation"></param>
        /// <param name="vLocation"></param>
        public static void LerpVector3(float DeltaTime, float EaseOutSpeed, float EaseInSpeed, ref float LerpTimer, Vector3 vTargetLocation, ref Vector3 vLocation)
        {
            //Minimum pixel difference between vectors.
            const float MAX_DIFFERENCE = 0.001f;

            if (EaseInSpeed == 0)
            {
                LerpTimer = 1;
            }
            else { LerpTimer = LerpTimer + (DeltaTime / EaseInSpeed); }
            // The timer is clamped to at least 0.05 so movement never stalls at the start. Where
            // it reaches 1, the step uses the full speed.
            LerpTimer = MathHelper.Clamp(LerpTimer, 0.05f, 1);


            //MOVE TOWARD TARGET
            if (vLocation != vTargetLocation)
            {
                // The fraction of the remaining distance is capped at 1 so a large DeltaTime
                // cannot overshoot. Example: 0.5 * (1/60) * 30 * 1 = 0.25 of the gap in each
                // frame.
                vLocation = vLocation + ((vTargetLocation - vLocation) * Math.Min(EaseOutSpeed * DeltaTime * 30 * LerpTimer, 1));

                //END IN TARGET POSITION
                if (Math.Abs(vLocation.X - vTargetLocation.X) < MAX_DIFFERENCE)
                {
                    vLocation.X = vTargetLocation.X;
                }
                if (Math.Abs(vLocation.Y - vTargetLocation.Y) < MAX_DIFFERENCE)
                {
                    vLocation.Y = vTargetLocation.Y;
                }
                if (Math.Abs(vLocation.Z - vTargetLocation.Z) < MAX_DIFFERENCE)
                {
                    vLocation.Z = vTargetLocation.Z;
                }

            }
        }

    }
    public class ScreenTransitionLerper
    {

        Vector2 OffscreenLocationOffset;

        public Vector2 CurrentLerperOffset;
        Vector2 CurrentTargetTargetLocation;

        public bool LerpIsActive;

        float LerpTimer;

        public bool CloseEnoughForButtonPress;


        /// <summary>
        /// A Lerper for the screen that can move the screen in and out to achieve a transition.
        /// </summary>
        /// <param name="transitiontype"></param>
        /// <param name="FinalRestingPlace">The DrawingOffset Value don't feed this one.</param>
        public ScreenTransitionLerper(ScreenTransitionLerpType transitiontype, Vector2 FinalRestingPlace)
        {
            CloseEnoughForButtonPress = false;

            Vector2 CenterScreen = FinalRestingPlace;
            // Gives the direction from the reference screen centre to the resting place. At the
            // exact centre, Normalize works on a zero vector.
            CenterScreen -= Galvovio.ReferenceScreenRes * 0.5f;
            CenterScreen.Normalize();
            LerpTimer = 0;

            //What's the direction of diff.
            switch (transitiontype)
            {
                case ScreenTransitionLerpType.FromNearest:
                    // Starts 1.5 screens out along that direction, far enough to begin off screen.
                    OffscreenLocationOffset = Galvovio.ReferenceScreenRes * CenterScreen * 1.5f;
                    break;
                case ScreenTransitionLerpType.FromHearestVerticalEdges:
                    // Compares a component of the unit direction, so only positions more than 60°
                    // below horizontal count as bottom.
                    if (CenterScreen.Y > 0.5f)
                    {
                        OffscreenLocationOffset = new Vector2(0, Galvovio.ReferenceScreenRes.Y * 1.5f);
                    }
                    else
                    {
                        OffscreenLocationOffset = new Vector2(0, Galvovio.ReferenceScreenRes.Y * -1.5f);
                    }
                    break;
                case ScreenTransitionLerpType.FromNearestSide:
                    if (CenterScreen.X > 0.5f)
                    {
                        OffscreenLocationOffset = new Vector2(Galvovio.ReferenceScreenRes.X * 1.5f, 0);
                    }
                    else
                    {
                        OffscreenLocationOffset = new Vector2(Galvovio.ReferenceScreenRes.X * -1.5f, 0);
                    }
                    break;
                case ScreenTransitionLerpType.FromLeft:
                    OffscreenLocationOffset = new Vector2(Galvovio.ReferenceScreenRes.X * -1.5f, 0);
                    break;
                case ScreenTransitionLerpType.FromRight:
                    OffscreenLocationOffset = new Vector2(Galvovio.ReferenceScreenRes.X * 1.5f, 0);
                    break;
                case ScreenTransitionLerpType.FromTop:
                    OffscreenLocationOffset = new Vector2(0, Galvovio.ReferenceScreenRes.Y * -1.5f);
                    break;
                case ScreenTransitionLerpType.FromBottom:
                    OffscreenLocationOffset = new Vector2(0, Galvovio.ReferenceScreenRes.Y * 1.5f);
                    break;
            }

            // The screen starts at the offscreen offset and moves to zero, its resting offset.
            CurrentLerperOffset = OffscreenLocationOffset;
            CurrentTargetTargetLocation = Vector2.Zero;
            LerpIsActive = true;

            // None is checked after the switch, which leaves the offset at zero, so it rests in
            // place with no lerp.
            if (transitiontype == ScreenTransitionLerpType.None)
            {
                LerpIsActive = false;
                CloseEnoughForButtonPress = true;
            }
        }

        public void InitiateLerpOffScreen()
        {
            CloseEnoughForButtonPress = false;

            CurrentTargetTargetLocation = OffscreenLocationOffset;
            // The ease timer is reset so the exit begins slowly, like the entry.
            LerpTimer = 0;
            LerpIsActive = true;
        }

        public void UpdateScreenTransitionlerper(float DeltaTime)
        {
            if (CurrentLerperOffset != CurrentTargetTargetLocation)
            {
                LerpMath.LerpVector(DeltaTime, 0.5f, 0.5f, ref LerpTimer, CurrentTargetTargetLocation, ref CurrentLerperOffset);

                if (CurrentTargetTargetLocation == Vector2.Zero)
                {
                    // Input is allowed once within 10 units of rest, before the lerp fully
                    // settles.
                    if (CurrentLerperOffset.Length() < 10)
                    {
                        CloseEnoughForButtonPress = true;
                    }
                }

                if (CurrentLerperOffset == CurrentTargetTargetLocation)
                {
                    LerpIsActive = false;
                }
            }
        }


    }
    /// <summary>
    /// Used to perform linear lerps between two different floats via time. UsedInCLR.
    /// </summary>
    public class TimeBasedLiniarLerp_UsedinCLR
    {
        public float TargetValue;
        public float Value;
        float BlendTime;

        /// <summary>
        /// Used to set the value of the target and initialise (if needed) the current time currently being used.
        /// </summary>
        /// <param name="SetTargetObly"></param>
        /// <param name="_BlendTime"></param>
        /// <param name="StartValue"></param>
        /// <param name="EndValue"></param>
        public void SetValues(bool SetTargetObly, float _BlendTime, float StartValue, float EndValue)
        {
            TargetValue = EndValue;
            if (!SetTargetObly)
            {
                Value = StartValue;
            }

            BlendTime = _BlendTime;
        }

        public void SetValues(float _Value)
        {
            TargetValue = _Value;
            Value = _Value;

        }


        /// <summary>
        /// START - Used to perform evenly paced transitions between two different values.
        /// Works like this: ((GOAL - CurrentValue) / BlendTime) * DeltaTime, until BlendTime drops below 0. When this happens, the lerp ends with CurrentValue = EndValue.
        /// </summary>
        /// <param name="DeltaTime"></param>
        public void UpdateTimeBasedLinearLerp(float DeltaTime)
        {
            //only work if the two values aren't the same.
            if(Value != TargetValue)
            {
                // With BlendTime shrinking every frame, the share of the gap grows each frame, so
                // the motion is roughly linear. Example: gap 10, BlendTime 1, dt 0.1 gives +1. The
                // next frame moves (9/0.9)*0.1, also 1.
                Value += ((TargetValue - Value) / BlendTime) * DeltaTime;
                BlendTime -= DeltaTime;

                //Terminate this lerp if time runs out.
                if (BlendTime < 0)
                {
                    // Ends exactly on the target once the time is used up, even if float steps
                    // fell short.
                    BlendTime = 0;
                    Value = TargetValue;
                }

            }
        }

    }


    /// <summary>
    /// Used to perform smoothed fades between two different float values.
    /// </summary>
    class TimeBasedSmoothedLerp
    {

        /// <summary>
        /// 0 to 1, 1 being perfectly lerped value at targetvalue.
        /// </summary>
        float PercentThrough;

        float TimeForLerp;

        CurveTypeForSinLerp curvetype;

        float StartValue;
        public float TargetValue;
        float Speed;
        public float Value;

        public TimeBasedSmoothedLerp() // Constructor
        {

        }

        public void SetValues(float ValueToHardSet)
        {
            // Value is set at once and the lerp is marked as finished.
            StartValue = ValueToHardSet;
            TargetValue = ValueToHardSet;
            Value = ValueToHardSet;
            PercentThrough = 1;
        }
        /// <summary>
        /// Used to perform smoothed fades between two different float values.
        /// </summary>
        /// <param name="_TimeForLerp"></param>
        /// <param name="_curvetype"></param>
        /// <param name="_StartValue"></param>
        /// <param name="_TargetValue"></param>
        public void SetTimeBasedSmoothedLerp(float _TimeForLerp, CurveTypeForSinLerp _curvetype, float _StartValue, float _TargetValue)
        {


            PercentThrough = 0;
            TimeForLerp = _TimeForLerp;
            curvetype = _curvetype;

            StartValue = _StartValue;
            TargetValue = _TargetValue;

            if (TimeForLerp > 0)
            {
                Speed = 1.0f / (TimeForLerp);
            }
            else
            {
                // A non-positive time gives a very large speed, so the next update ends at the
                // target.
                Speed = 1000000000f;
            }

            Value = StartValue;

        }


        public void UpdateTimeBasedSmoothedLerp(float DeltaTime)
        {
            if (PercentThrough < 1)
            {
                PercentThrough += DeltaTime * Speed;

                // The curve is evaluated only below 1. Passing 1 snaps to the target below, so
                // large frame times never feed the curve values past its range.
                if (PercentThrough < 1)// because maybe the deltatime was huge and percentthough is over 100
                {
                    switch (curvetype)
                    {
                        case CurveTypeForSinLerp.EaseIn:
                            Value = StartValue + (SinCurves.GetEaseinCurveValue(PercentThrough)) * (TargetValue - StartValue);
                            break;
                        case CurveTypeForSinLerp.EaseOut:
                            Value = StartValue + (SinCurves.GetEaseOutCurveValue(PercentThrough)) * (TargetValue - StartValue);
                            break;
                        case CurveTypeForSinLerp.EaseInAndOut_Smooth:
                            Value = StartValue + (SinCurves.GetEaseinAndOutCurveValue(PercentThrough)) * (TargetValue - StartValue);
                            break;
                    }
                }

                //If percentthrough is over 100
                if (PercentThrough >= 1)
                {
                    Value = TargetValue;
                }
            }
        }


    }


    public class VectorLerper
    {
        float LerpTimer;

        /// <summary>
        /// This value multiplies the speed of the lerp.  Set this after calling SetLerp(...).
        /// </summary>
        public float MultiplySpeed;
        public Vector2 Value;
        public Vector2 TargetValue;

        public float EaseOutSpeed;
        public float EaseInSpeed;

        public void SetLerp(bool SetStartingSize, Vector2 StartSize, Vector2 TargetSize, float SpeedMult, bool ForceResetSpeed = false)
        {
            if (TargetSize != TargetValue || ForceResetSpeed)
            {
                LerpTimer = 0;
            }

            MultiplySpeed = SpeedMult; // make this happen on the top.

            TargetValue = TargetSize;
            if (SetStartingSize)
                Value = StartSize;

            EaseOutSpeed = 0.5f;
            EaseInSpeed = 0.5f;
        }


        /// <summary>
        /// Returns true when lerp is complete.
        /// </summary>
        /// <param name="DeltaTime"></param>
        /// <returns></returns>
        public bool UpdateLerpHandler(float DeltaTime)
        {
            bool ReturntopLerp = false;
            // No stall snap exists here, unlike LerpHandler_Vector3. Completion relies on the
            // per-axis snap in LerpVector3.
            if (TargetValue != Value)
            {
                LerpMath.LerpVector(DeltaTime * MultiplySpeed, EaseInSpeed, EaseOutSpeed, ref LerpTimer, TargetValue, ref Value);
            }
            else { ReturntopLerp = true; }

            return ReturntopLerp;
        }
    }


    public class DualPathLerper
    {
        Vector2 StartDirectionalVector;
        float StartVectorVelocity;
        float Dampening;

        Vector2 NewTargetLocation;
        float FullBlendTimeForNewVector;
        float CurrentBlendTime_ForNewVector;

        /// <summary>
        /// 0 means fully local. 1 means fully new targetselection. 
        /// </summary>
        float BlendState;

        public Vector2 CurrentOffsetFromStart;

        float TimeToFullyBlendCurves;
        float Original_TimeToFullyBlendCurves;

        float OriginalCurvePercent;

        Vector2 CurrentUnalterredPosition;


        SinCurveType sincurveforblend;

        public bool LerpIsComplete;
        public DualPathLerper(SinCurveType _sincurveforblend, float _FullBlendTime, float _TimeToFullyBlendCurves, Vector2 _StartPosition, Vector2 _StartDirectionalVector, float _StartVectorVelocityfloat, Vector2 _NewTargetLocation, float DampeningOnOriginalSPeed_GraterThanOne = 1)
        {
            LerpIsComplete = false;

            FullBlendTimeForNewVector = _FullBlendTime;

            // Everything is worked relative to the start position, so CurrentOffsetFromStart
            // begins at zero and ends at this offset.
            NewTargetLocation = _NewTargetLocation - _StartPosition;

            // The velocity is multiplied by this every frame, not per second, so the decay depends
            // on frame rate. A value of 2 halves the velocity each frame.
            Dampening = 1 / DampeningOnOriginalSPeed_GraterThanOne;

            StartVectorVelocity = _StartVectorVelocityfloat;
            StartDirectionalVector = _StartDirectionalVector;

            OriginalCurvePercent = 1;

            Original_TimeToFullyBlendCurves = _TimeToFullyBlendCurves;
            sincurveforblend = _sincurveforblend;
        }

        /// <summary>
        /// Create a lerp between two different sinuoidial curve functions.
        /// </summary>
        /// <param name="DeltaTime"></param>
        public void UpdateDualPathLerper(float DeltaTime)
        {
            if (!LerpIsComplete)
            {
                //COntain effect of first lerp.
                if (CurrentBlendTime_ForNewVector < FullBlendTimeForNewVector)
                {

                    if (StartVectorVelocity != 0 && OriginalCurvePercent > 0)
                    {
                        // The original motion fades through OriginalCurvePercent, which falls from
                        // 1 to 0 over _TimeToFullyBlendCurves.
                        CurrentUnalterredPosition += StartDirectionalVector * (StartVectorVelocity * DeltaTime * OriginalCurvePercent);
                        StartVectorVelocity *= Dampening;

                        if (Math.Abs(StartVectorVelocity) < 0.001f)
                        {
                            StartVectorVelocity = 0;
                        }
                    }

                    CurrentBlendTime_ForNewVector += DeltaTime;
                    float select = CurrentBlendTime_ForNewVector / FullBlendTimeForNewVector;
                    select = SinCurves.GetCustomCurve(select, sincurveforblend);

                    // The blend mixes the drifting unaltered path toward the target by the curve
                    // of elapsed over total blend time.
                    CurrentOffsetFromStart = CurrentUnalterredPosition + (NewTargetLocation - CurrentUnalterredPosition) * (select);
                }

                if (CurrentBlendTime_ForNewVector >= FullBlendTimeForNewVector)
                {
                    // Ends exactly on the target once the blend time is used up.
                    CurrentOffsetFromStart = NewTargetLocation;
                    LerpIsComplete = true;
                }

                //Fade out effect from first lerp tweening into the second lerp.
                if (!LerpIsComplete)
                {
                    if (TimeToFullyBlendCurves < Original_TimeToFullyBlendCurves)
                    {
                        TimeToFullyBlendCurves += DeltaTime;

                        OriginalCurvePercent = 1 - (TimeToFullyBlendCurves / Original_TimeToFullyBlendCurves);
                    }
                    else
                    {
                        OriginalCurvePercent = 0;
                    }
                }
            }
        }
    }

}
