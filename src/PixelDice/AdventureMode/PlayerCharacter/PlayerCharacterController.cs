/*
 * Declares a player character controller holding a GameCharacter reference, with a constructor,
 * update and draw methods whose bodies are all empty.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice.AdventureMode.PlayerCharacter
{
	class PlayerCharacterController
	{
		GameCharacter gamecharacter;

		public PlayerCharacterController ()
		{

		}

		public void UpdatePlayerCharacterController(Player localplayer,float DeltaTime)
		{
		}

		public void DrawPlayerCharacterCOntroller()
		{
		}
	}
}
