/*
 * Mixes any number of timed vibrations for one gamepad into a single left and right motor value.
 * BeginRumble reuses the first inactive RumbleCurve or appends a new one, so the list only grows
 * when every curve is busy. UpdateRumbleController, called each frame, lets every curve fade and
 * add its share into running totals, then sends the totals with GamePad.SetVibration to the
 * current player index. IsRumbling is only ever set true, so after the first rumble each update
 * sends a value, zero once no curve is active.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace SEngine.Input
{
    public class RumbleController
    {
        PlayerIndex ThisPlayerControllerIndex;

        List<RumbleCurve> rumbles;
        bool IsRumbling;

        public RumbleController(PlayerIndex _ThisPlayerControllerIndex)
        {
            rumbles = new List<RumbleCurve>();
            ThisPlayerControllerIndex = _ThisPlayerControllerIndex;
        }

        /// <summary>
        /// Only the index changes; running curves continue and are sent to the new controller on
        /// the next update.
        /// </summary>
        public void SwapRumbleToNewController(PlayerIndex _ThisPlayerControllerIndex)
        {
            ThisPlayerControllerIndex = _ThisPlayerControllerIndex;
        }

        float minIntensityMultipler = 1f;
        public void SetMinMultipler(float value)
        {
            minIntensityMultipler = value;
        }

        public void BeginRumble(float IntensityL, float IntensityR, float TimeForRumle, float LeftHandMult = 1f, float RightHandMult = 1f)
        {
            bool foundPlace = false;
            IsRumbling = true;
            // The foundPlace check makes only the first inactive curve restart; busy curves are
            // left running.
            for (int i = 0; i < rumbles.Count; i++)
            {
                if(!foundPlace && !rumbles[i].Active)
                {
                    foundPlace = true;
                    rumbles[i].BeginRumble(IntensityL, IntensityR, TimeForRumle, LeftHandMult, RightHandMult);
                }
            }
            if(!foundPlace)
            {
                RumbleCurve Rumble = new RumbleCurve();
                // A new curve gets the hand multipliers passed in.
                Rumble.BeginRumble(IntensityL, IntensityR, TimeForRumle, LeftHandMult, RightHandMult);
                rumbles.Add(Rumble);
            }
        }




        //if you change these freqs, then this needs to update in unity switchbridge
        float switchMaxIntensity = 0f;  
        float switchMinIntensity = 0f;
        float switchLeftLowFrequency = 80f;
        float switchLeftHighFrequency = 160f;
        float switchRightLowFrequency = 80f;
        float switchRightHighFrequency = 160f;

        /// <summary>
        /// The min and max parameters land in the low and high frequency fields for each side.
        /// </summary>
        public void SetSwitchIntensities(float LMinFreq, float LMaxFreq, float RMinFreq, float RMaxFreq)
        {
            switchLeftLowFrequency = LMinFreq;
            switchLeftHighFrequency = LMaxFreq;
            switchRightLowFrequency = RMinFreq;
            switchRightHighFrequency = RMaxFreq;
        }

        public void UpdateRumbleController(float DeltaTime)
        {
            if(IsRumbling)
            {
                float TotalRumbleStartL = 0f;
                float TotalRumbleStartR = 0f;
                bool ATLeastOneIsRumbling = false;
                // Activity is read before each curve updates, so on the frame a curve runs out it
                // still counts as active while adding nothing, and the totals sent may be zero.
                for (int i = 0; i < rumbles.Count; i++)
                {
                    if (rumbles[i].Active)
                    {
                        ATLeastOneIsRumbling = true;
                    }
                    rumbles[i].UpdateRumbleCurve(ref TotalRumbleStartL, ref TotalRumbleStartR, DeltaTime);
                }

                if (ATLeastOneIsRumbling)
                {
                    GamePad.SetVibration(ThisPlayerControllerIndex, TotalRumbleStartL, TotalRumbleStartR);
                }
                else
                {
                    GamePad.SetVibration(ThisPlayerControllerIndex, 0f, 0f);
                }
            }
        }
    }
    /// <summary>
    /// One fading vibration whose intensities fall linearly from their start values to zero over
    /// the given time.
    /// </summary>
    class RumbleCurve
    {
        public bool Active = false; 
        float Timer = 0;
        float StartTime;
        float StartRightMotor;
        float StarteRightMotor;
        public float LeftHandMult;
        public float RightHandMult;
        public void BeginRumble(float IntensityL, float IntensityR, float TimeForRumble, float _LeftHandMult = 1f, float _RightHandMult = 1f)
        {
            Timer = TimeForRumble;
            StartTime = TimeForRumble;
            Active = true;
            // StartRightMotor holds the left intensity and feeds IntensityL in the update.
            StartRightMotor = IntensityL;
            // Each motor takes its own intensity.
            StarteRightMotor = IntensityR;
            LeftHandMult = _LeftHandMult;
            RightHandMult = _RightHandMult;
        }

        /// <summary>
        /// Adds this curve's faded share to the caller's running totals and clamps each total to 1
        /// after adding. Example: left start 0.8, time 1 and hand multiplier 1; after 0.25 seconds
        /// Timer is 0.75, so 0.8 * 0.75 = 0.6 is added.
        /// </summary>
        public void UpdateRumbleCurve(ref float IntensityL, ref float IntensityR, float DeltaTime)
        {
            if (Active)
            {
                if (Timer > 0)
                {
                    Timer -= DeltaTime;
                    // The frame the timer runs out contributes nothing and frees the curve for
                    // reuse by BeginRumble.
                    if (Timer <= 0)
                    {
                        Active = false;
                        return;
                    }

                    float multipler = Timer / StartTime;

                    IntensityL += StartRightMotor * multipler * LeftHandMult;
                    IntensityR += StarteRightMotor * multipler * RightHandMult;
                    if (IntensityL > 1)
                    {
                        IntensityL = 1f;
                    }
                    if (IntensityR > 1)
                    {
                        IntensityR = 1f;
                    }
                }
            }
        }
    }
}
