/*
 * Static holders for the shared Game1 instance and Random generator.
 */
using System;

namespace PixelDice
{
	public static class GlobalInstances
	{
		public static Game1 GameInstance { get; set; }
		public static Random RandomObject{ get; set;}
	}
}
