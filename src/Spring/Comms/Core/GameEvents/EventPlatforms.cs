/*
 * Target platforms for an event; as flags, the values can be OR-ed together.
 */
using System;

namespace Spring.Comms.Core.GameEvents
{
    [Flags()]
    public enum EventPlatforms
    {
        Android = 1,
        IOS = 2,
        PC = 4,
        SWITCH = 8,
        PS4 = 16,
        XBOX = 32
    }
}
