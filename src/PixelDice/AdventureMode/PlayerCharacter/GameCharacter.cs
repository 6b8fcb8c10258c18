/*
 * Declares a game character with an empty update that takes left/right held flags and a frame
 * time.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice.AdventureMode.PlayerCharacter
{
	class GameCharacter
	{

		public void UpdateGameCharacter(bool LeftHeld,bool RightHeld,float DeltaTime)
		{

		}
	}
}
