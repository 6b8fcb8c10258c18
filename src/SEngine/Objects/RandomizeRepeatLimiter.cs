using System;

namespace SEngine.Objects
{
    /// <summary>
    /// Using this class, we can call a random number between 0 and Max way more then Max times per game cycle, but not get any repeated numbers more often then a per-number basis defined in a property.
    /// </summary>
    public class RandomizeRepeatLimiter
    {
        /// <summary>
        /// Size of the index range; GetNextIndex returns indexes from 0 to max - 1.
        /// </summary>
        private int max = 0;
        public int[] Age;
        private int MinBeforeRepeat;
        private int TimesPolled = 0;

        /// <summary>
        /// This is the total number of sequences being called upon the instance of this class. This doesn't relate to the number of calls into this instance per-cycle
        /// </summary>
        public int NumberOfTotalCycles = 0;
        /// <summary>
        /// Set only by the constructor; true when every index must be used once before any repeats.
        /// </summary>
        public bool ResetSequenceOnCycle_DefaultTrueIfMinEqualsMax = false;

        public RandomizeRepeatLimiter(int _NumberOfEntries, int _MinBeforeRepeat)
        {
            max = _NumberOfEntries;
            SetUp();
            MinBeforeRepeat = _MinBeforeRepeat;
            if (MinBeforeRepeat == _NumberOfEntries)
            {
                ResetSequenceOnCycle_DefaultTrueIfMinEqualsMax = true;
                return;
            }
            ResetSequenceOnCycle_DefaultTrueIfMinEqualsMax = false;
        }

        private void SetUp()
        {
            Age = new int[max];

            for (int i = 0; i < Age.Length; i++)
            {
                // Starting every age above any sensible MinBeforeRepeat lets each index be picked
                // on the first calls.
                Age[i] = max + 1; //non will repeat at the begining.
            }
        }

        /// <summary>
        /// Called once per next requested number, or called thousands of times per game-cycle but each index only occurs once before that MIN until it min called agan untill all the others have cooled down.
        /// </summary>
        public int GetNextIndex(Random rnd)
        {
            bool AttemptSucceeded = false;
            int Attempt = 0;

            // Loops until a cooled-down index is drawn; the threshold is capped at max so that
            // at least one index has always cooled down.
            while (false == AttemptSucceeded)
            {
                Attempt = rnd.Next(0, max);
                if (Age[Attempt] >= Math.Min(MinBeforeRepeat, max))
                {
                    AttemptSucceeded = true;
                    // The chosen age is set to 0 and then raised to 1 by the loop below, so it
                    // must wait MinBeforeRepeat - 1 more calls.
                    Age[Attempt] = 0;
                }
            }

            for (int i = 0; i < Age.Length; i++)
            {
                Age[i]++;
            }

            TimesPolled++;
            // A cycle is counted after Age.Length + 1 calls, because the counter must go past the
            // length before it resets.
            if (TimesPolled > Age.Length)
            {
                TimesPolled = 0;
                NumberOfTotalCycles++;
                if (true == ResetSequenceOnCycle_DefaultTrueIfMinEqualsMax)
                {
                    SetUp();
                }
            }

            return Attempt;
        }
    }
}
