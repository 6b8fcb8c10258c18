/*
 * Two movement states: Standing (0, the default) and Walking (1).
 */
using Microsoft.Xna.Framework;

namespace PixelDice
{
	public enum AnimationState {
		Standing,
		Walking
	}
}
