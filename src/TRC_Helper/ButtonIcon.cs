/*
 * Declares two enums: button drawing styles, with a trailing Count of 5, and the animation orders
 * named in AnimationForrButtons.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using SEngine;

namespace TRC_Helper
{
	public enum ButtonStyle 
	{
		SuperSmall,
		Large_FlatShaded,
		SuperLarge,
		SimpleNonPixel,
		Super,
		Count
	}

	public enum AnimationForrButtons
	{
		ForwardsLoop,
		PingPong,
		BackwardsLoop,
	}
}
