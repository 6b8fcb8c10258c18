/*
 * Runs a timed, eased alpha fade on a GameObject. SetAlpha stores the start alpha, end alpha and
 * duration, and resets the elapsed timer. Each UpdateAdvanncedColourController call then advances
 * the timer by the frame delta and writes an eased blend into the object's fAlpha. Once the timer
 * reaches the duration, CommitAlpha writes the end value into both fAlpha and fTargetAlpha and
 * pins the timer at the duration, so later updates do nothing until SetAlpha is called again.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SEngine.Objects
{
    public class AdvanncedColourController
    {

        /// <summary>
        /// Length of the current blend in the same units as DeltaTime; the blend counts as finished
        /// when the elapsed timer is not below it.
        /// </summary>
        float fAlphaBlendTime;
        /// <summary>
        /// Elapsed time into the blend: 0 right after SetAlpha, equal to fAlphaBlendTime when idle,
        /// and negative as a flag for an instant commit.
        /// </summary>
        float TimeSpentAgainstAlphaBlend;
        float StartAlpha;
        float EndAlpha;
        public void SetAllColours(Vector3 StartColours, Vector3 EndColours, float TimeForBlend)
        {

        }

        public void SetAlpha(float _AlphaAtStart,float AlphaAtEnd, float TimeForBlend)
        {
            StartAlpha = _AlphaAtStart;
            EndAlpha = AlphaAtEnd;
            fAlphaBlendTime = TimeForBlend;
            TimeSpentAgainstAlphaBlend = 0;
            // A zero-length blend would leave the timer equal to the duration, and the update
            // would skip it; the negative value makes the next update commit the end alpha at
            // once.
            if(TimeSpentAgainstAlphaBlend == fAlphaBlendTime)
            {
                TimeSpentAgainstAlphaBlend = -0.1f;
            }
        }

        public void UpdateAdvanncedColourController(float DeltaTime,GameObject gameobjectforcolour)
        {
            //we shouldnt lerp becasue its ineficient when we can just use a similar method where we just have start alpha and end alpha and keep a timer
            if(TimeSpentAgainstAlphaBlend < fAlphaBlendTime)
            {
                if(TimeSpentAgainstAlphaBlend < 0)
                {
                    CommitAlpha(gameobjectforcolour);
                }
                else
                {
                    // The timer can overshoot the duration on the last step, giving a fraction
                    // above 1 here; the commit just below overwrites that with the exact end
                    // value.
                    TimeSpentAgainstAlphaBlend += DeltaTime;
                    // Example: start 1, end 0, duration 2 and elapsed 1 give the fraction 0.5, so
                    // alpha = 1 + curve(0.5) * (0 - 1).
                    gameobjectforcolour.fAlpha = StartAlpha + (SinCurves.GetEaseinAndOutCurveValue((TimeSpentAgainstAlphaBlend / fAlphaBlendTime)) * ( EndAlpha - StartAlpha));
                    if (TimeSpentAgainstAlphaBlend >= fAlphaBlendTime)
                    {
                        CommitAlpha(gameobjectforcolour);
                    }
                }
            }
        }

        void CommitAlpha(GameObject gameobjectforcolour)
        {
            gameobjectforcolour.fAlpha = EndAlpha;
            gameobjectforcolour.fTargetAlpha = EndAlpha;
            TimeSpentAgainstAlphaBlend = fAlphaBlendTime;
        }
    }
}
