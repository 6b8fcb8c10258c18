/*
 * Difficulty levels for game events, ordered from None up to HyperHard.
 */
namespace Spring.Comms.Core.GameEvents
{
    public enum Ev_Difficulty
    {
        None=0,
        Easy = 1,
        Normal = 2,
        Hard = 3,
        SuperHard = 4,
        HyperHard = 5
    }
}
