/*
 * Keeps three shared GameObjects whose alpha is cycled at three rates, so many drawables can read
 * one flashing value. InitializeFlashing must run before updateFlashingApha or
 * GetHalvedMediumAlpha, because all three fields start out null. Each frame, the update calls
 * AlphaCycle with periods 1.5, 0.5 and 0.1 and then UpdateColours.
 */
namespace SEngine.Objects
{
    public class FlashingAlpha
    {
        public static GameObject Slow;
        public static GameObject Medium;
        public static GameObject Fast;

        public static void InitializeFlashing()
        {
            Slow = new GameObject();
            Medium = new GameObject();
            Fast = new GameObject();
        }
        
        public static float GetHalvedMediumAlpha()
        {
            // Maps the medium alpha into the upper half of its range: an alpha of 0 gives 0.5, and
            // an alpha of 1 gives 1.
            return 0.5f + Medium.fAlpha * 0.5f;
        }

        public static void updateFlashingApha(float DeltaTime)
        {
            Slow.AlphaCycle(1.5f,1f ,0f);
            Medium.AlphaCycle(0.5f,1f ,0f);
            Fast.AlphaCycle(0.1f,1f,0f);

            Slow.UpdateColours(DeltaTime);
            Medium.UpdateColours(DeltaTime);
            Fast.UpdateColours(DeltaTime);
        }
    }
}
