/*
 * Holds an internal static flag, AddHyphensToParagraphs, which is false until assigned.
 */
using SEngine;
using Microsoft.Xna.Framework;

namespace SEngine
{
    public class FlagSettings
    {
        internal static bool AddHyphensToParagraphs;
    }
}
