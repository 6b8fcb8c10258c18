/*
 * Hands out every integer from min to max inclusive in random order, each exactly once per round,
 * and reshuffles when a round is used up.
 */
using System;

namespace PixelDice
{
    class UniqueRandomizer
    {
        Random mRandomizer = new Random();
        
        int mMin;
        int mMax;
        int mLowerBound;
        int mUpperBound;
        int mCounter;
        int mNumOfElements;

        int[] mSource;
        int[] mShuffleArray;


        public UniqueRandomizer(int _min, int _max)
        {
            mLowerBound = mMin = _min;
            mUpperBound = mMax = _max;
            // The range is inclusive, so 3 to 7 gives 5 elements.
            mNumOfElements = mMax - mMin + 1;

            mSource = new int[mNumOfElements];
            mShuffleArray = new int[mNumOfElements];

            int index = 0;
            for (int i = mMin; i <= mMax; i++)
            {
                mSource[index] = i;
                index++;
            }

            Shuffle();
        }

        /// <summary>
        /// The first round uses the constructor's shuffle. After the last value, the next call
        /// reshuffles, so a value can repeat across a round boundary.
        /// </summary>
        public int GetValue()
        {

            if (mCounter == mNumOfElements)
            {
                Shuffle();
                mCounter = 0;
            }

            int tmp = mCounter;
            mCounter++;

            return mShuffleArray[tmp];
        }

        void Shuffle()
        {
            // Each shuffle starts again from the ordered mSource, which is never changed.
            Array.Copy(mSource, mShuffleArray, mNumOfElements);

            int randomIndex;
            // Forward Fisher–Yates: element i swaps with a random index from 0 to i inclusive,
            // because Next excludes its upper bound.
            for (int i = 1; i < mNumOfElements; i++)
            {
                randomIndex = mRandomizer.Next(0, i + 1);
                Swap(ref mShuffleArray[randomIndex], ref mShuffleArray[i]);
            }

        }

        static void Swap<T>(ref T lhs, ref T rhs)
        {
            T temp = lhs;
            lhs = rhs;
            rhs = temp;
        }
    }
}
