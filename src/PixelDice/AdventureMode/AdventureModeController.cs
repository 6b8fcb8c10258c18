/*
 * Declares an adventure-mode controller whose only member, a parameterless constructor, does
 * nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using PixelDice.AdventureMode.PlayerCharacter;

namespace PixelDice.AdventureMode
{
	class AdventureModeController
	{
		public AdventureModeController ()
		{
		}
	}
}
