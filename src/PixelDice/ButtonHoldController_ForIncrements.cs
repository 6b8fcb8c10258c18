/*
 * Turns a held button into repeated increment pulses. The first held frame fires at once. The next
 * pulse waits 0.4 seconds, and each later wait shrinks by a factor of 0.8: 0.32, 0.256, and so on,
 * until it is clamped at a minimum of 0.1. Releasing resets everything, so the next press fires
 * immediately again.
 */
namespace PixelDice
{
    class ButtonHoldController_ForIncrements
    {
        bool Held;
        float HoldTimer;
        int NumberOfIncrements;
        float DecrementorTimerValue;

        public bool UpdateIncrementalController(bool Held, float DeltaTime)
        {
            bool Incremented = false;
            
            if (Held)
            {
                // A zero timer with no increments means this is a new press.
                if (this.HoldTimer == 0 && NumberOfIncrements == 0)
                {
                    Incremented = true;
                    NumberOfIncrements += 1;
                    DecrementorTimerValue = 0.4f;
                    this.HoldTimer = DecrementorTimerValue;
                    
                }
                else
                {
                    this.HoldTimer -= DeltaTime;
                    if (this.HoldTimer < 0)
                    {
                        NumberOfIncrements += 1;
                        Incremented = true;
                        DecrementorTimerValue *= 0.8f;
                        this.HoldTimer = DecrementorTimerValue;
                        // The clamp affects only the wait. DecrementorTimerValue keeps shrinking
                        // below 0.1.
                        this.HoldTimer = Microsoft.Xna.Framework.MathHelper.Clamp(this.HoldTimer, 0.1f, 1f);
                    }
                }
            }
            else
            {
                this.HoldTimer = 0;
                DecrementorTimerValue = 0;
                NumberOfIncrements = 0;
            }
            return Incremented;
        }
    }
}
