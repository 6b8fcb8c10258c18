/*
 * Internal states of a demo sequence, declared in the order fade up, move, fade out, restart and
 * numbered 0 to 3.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;

namespace PixelDice {
	enum DemoState{
		WaitingToFadeUpAndStartToMove,
		Moving,
		WaitingToFadeOut,
		WaitingToRestart
	}
}
