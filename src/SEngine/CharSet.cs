/*
 * Bit flags for character sets, so sets can be combined with |; ALL sets every bit.
 */
using System;

namespace SEngine
{
	[Flags]
	public enum CharSet : byte
	{
        English = 0x01,
        CJK = 0x02,
        Hiragana = 0x04,
        ExtendedLatin = 0x08,
        Russian = 0x10,
        ALL = 0xff,
	}
}
