using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace PixelDice.Specials.WhiteWind
{
	/// <summary>
	/// The bonus is clamped at build time, so health that changes between building and activating
	/// is not rechecked.
	/// </summary>
	class HealthRestore
	{
		//Health to give to this object
		int HealthToBerestored;
		SmartObject character;

		public HealthRestore(SmartObject CharacterToRestore, int HealthBonus)
		{
			character = CharacterToRestore;
			HealthToBerestored = HealthBonus;
			//Make sure it doesn't go over the health maximum
			if (CharacterToRestore.battledata.Health + HealthToBerestored > CharacterToRestore.battledata.MaxHealth)
			{
				// Example: 80 of 100 health with a bonus of 50 restores only 20.
				HealthToBerestored = CharacterToRestore.battledata.MaxHealth - CharacterToRestore.battledata.Health;
			}
		}

		public void ActivateHealthRestore()
		{
			character.battledata.IncreaseHealth(HealthToBerestored);
		}
	}
}
