/*
 * Six themes from None (0) to Arches (5), so length is 6.
 */
using System;

namespace PixelDice
{
	public enum DungeonTheme
	{
		None,
		Random,
		Custom,
		Forest,
		Sewer,
		Arches,
		length
	}
}
