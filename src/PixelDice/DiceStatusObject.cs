/*
 * Serializable record of one die's status, slot, level and experience.
 */
using System;

namespace PixelDice
{
    [Serializable]
    public class DiceStatusObject
    {
        public DiceStatus dicestatus;
        public int SlotAssignedTo;
        public int DiceLevel;
        public int DiceXP_ThisLevel;
    }
}
