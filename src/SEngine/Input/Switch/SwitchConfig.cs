/*
 * Switch controller layouts, each a single bit so one value can carry several.
 * HowManyPiecesHasThisConfig compares whole values, so a combined value counts as one piece.
 */
using System;

namespace SEngine.Input.Switch
{
    [Flags]
    public enum SwitchConfig
    {
        ProController = 1 << 0,
        Handheld = 1 << 1,
        JoyconPair = 1 << 2,
        JoyconLeft = 1 << 3,
        JoyconRight = 1 << 4,
        DiscreteJoyCon = 1 << 5,
        SplitProCon = 1 << 6
    }
}
