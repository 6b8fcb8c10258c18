/*
 * Runs a set of float lerpers that start one after another, each following its own countdown
 * before it begins updating.
 */
namespace SEngine.Lerp
{
    public class LerpHandler_FloatArray
    {
        public LerpHandler_Float[] arrayoflerpers;
        float[] Delays;
        public LerpHandler_FloatArray(int NumberOfLerpers, float DelayBetweemStarts, float Start, float End, float Speed = 3)
        {
            arrayoflerpers = new LerpHandler_Float[NumberOfLerpers];
            Delays = new float[NumberOfLerpers];
            for (int i = 0; i < NumberOfLerpers; i++)
            {
                // Starts are staggered by index. With a gap of 0.2, lerper 0 begins at once and
                // lerper 2 after 0.4 seconds.
                Delays[i] = DelayBetweemStarts * i;
                arrayoflerpers[i] = new LerpHandler_Float();
                arrayoflerpers[i].SetLerp(true, Start, End, Speed);
            }
        }
        public void LerpOff(float DelayBetweenEach, int HoldThisButton = -1,float HoldThisForThisLong = -1, float Target = 1, float SpeedOff = 3.5f)
        {
            int countwithoutholdbutton = 0; 
            for (int i = 0; i < arrayoflerpers.Length; i++)
            {

                // This sets each lerper's own Delay, not the Delays array used by
                // UpdateArrayLerpers.
                arrayoflerpers[i].SetLerp(false, 0, Target, SpeedOff, ForceResetSpeed: true);
                // The held lerper is skipped in the count, so the others stay evenly spaced. With
                // four lerpers, one held and a gap of 0.1, the delays are 0, held, 0.1 and 0.2.
                if (HoldThisButton != i)
                {
                    arrayoflerpers[i].Delay = countwithoutholdbutton * DelayBetweenEach;
                    countwithoutholdbutton += 1;
                }
                else
                {
                    arrayoflerpers[i].Delay = HoldThisForThisLong;
                }

                
            }
        }
        public bool IsComplete()
        {
            bool ItCompleteTrueOrFalse = true; 
            for (int i = 0; i < arrayoflerpers.Length; i++)
            {

                // This needs exact equality on every lerper, and an empty array counts as
                // complete.
                if (arrayoflerpers[i].TargetValue != arrayoflerpers[i].Value)
                {
                    ItCompleteTrueOrFalse = false; 
                }
            }

            return ItCompleteTrueOrFalse;
        }


        public void UpdateArrayLerpers(float DeltaTime)
        {


            for (int i = 0; i < arrayoflerpers.Length; i++)
            {

                // On the frame a delay passes zero the lerper is not updated; it begins on the
                // next call.
                if (Delays[i] <= 0)
                {
                    arrayoflerpers[i].UpdateLerpHandler(DeltaTime);

                }
                else
                {
                    Delays[i] -= DeltaTime;
                }
            }
        }
    }
}
