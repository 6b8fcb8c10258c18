/*
 * Seven scoring kinds pinned explicitly to 0 through 6, with SingleMultiplier first.
 */
using System;

namespace PixelDice
{
	public enum DicePointsType{

		SingleMultiplier=0,
		Double=1,
		Triple=2,
		Quadruple=3,
		Attack=4,
		Poison=5,
		Heal=6
	}
}
