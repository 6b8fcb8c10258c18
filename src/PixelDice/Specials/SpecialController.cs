using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using Microsoft.Xna.Framework.Audio;

namespace PixelDice.Specials
{
	/// <summary>
	/// The static flags live across controller instances; a new controller is built to run
	/// whichever special CheckSpecialsController picked.
	/// </summary>
	class SpecialController
	{
		internal static bool MassiveDamageAvailable = true;
		//Variables to check if these are available
		internal static bool WhiteWindAvailable = true;

		private static bool MassiveDamageRound;
		private static bool WhiteWindRound;

		private Special_MassiveDamage massivedamagecontroller;
		private WhiteWind.WhiteWind whitebreeze;
		public SpecialType specialtype;

		//These variables are to handle setting the screen back when everything is done
		internal static GameRoundState OriginalGameRoundState;

		//This checks the specials controller to start specials for this round
		internal static bool CheckSpecialsController(GameRoundState gameroundstate)
		{
			bool IsSpecialActive = false;
			// Both round flags are cleared first so a special picked on an earlier round cannot
			// carry over.
			WhiteWindRound = false;
			MassiveDamageRound = false;

			//If this is Risky tower mode them first check if the risky tower items or available
			if (Game1.RiskyTowerActive)
			{
				//White Wind have a window of only at the start when you can use it
				if (RiskyTowerItems.WhiteBreezeActive && WhiteWindAvailable && AttackPowerCalculator.metrics_HeroTurnsTaken == 0)
				{
					IsSpecialActive = true;
					WhiteWindRound = true;
				}

				// Both flags can be set at once, but the constructor runs only White Breeze in
				// that case, and Massive Damage stays available for a later check.
				if(RiskyTowerItems.MassiveDamageActive && MassiveDamageAvailable && AttackPowerCalculator.metrics_HeroTurnsTaken == 0)
				{
					IsSpecialActive = true;
					MassiveDamageRound = true;
				}
			}

			//Record this the state that the game was in before the special to return to it
			if(gameroundstate != GameRoundState.Specials && gameroundstate != GameRoundState.SpecialsSetup)
			{
				OriginalGameRoundState = gameroundstate;
			}

			return IsSpecialActive;
		}

		//This resets all the available specials to be ready again, called when first starting a dungeon
		internal static void OnDungeonSetUp()
		{
			MassiveDamageAvailable = true;
			WhiteWindAvailable = true;
		}

		//This just resets the special round check back to false
		internal static void ResetAtDungeonSetUp()
		{
			MassiveDamageRound = false;
			WhiteWindRound = false;
		}





		/// <summary>
		/// Must be built after CheckSpecialsController, since it reads the round flags that call
		/// sets.
		/// </summary>
		public SpecialController(Game1 Game1Instance)
		{
			specialtype = SpecialType.None;

			if (WhiteWindRound)
			{
				whitebreeze = new WhiteWind.WhiteWind(Game1Instance.localplayer.heroes[Game1Instance.SelectedLocalPlayerID]);
				specialtype = SpecialType.WhiteBreeze;
				// Cleared here so each special runs at most once until OnDungeonSetUp resets it.
				WhiteWindAvailable = false;
			}
			else if (MassiveDamageRound)
			{
				specialtype = SpecialType.MassiveDamage;
				massivedamagecontroller = new Special_MassiveDamage(Game1Instance);
				MassiveDamageAvailable = false;
			}
		}

		/// <summary>
		/// MultiTouchTapArray entries with X below zero mean no tap; the specials read only the
		/// first entry.
		/// </summary>
		public void UpdateSpecialsController(float DeltaTime, Vector2[] MultiTouchTapArray, Game1 Game1Instance)
		{
			//These game controller decides when the special is over to set back to normal game modes
			bool endgamecontroller = false;

			switch(specialtype)
			{
				case SpecialType.None:
					break;
				case SpecialType.MassiveDamage:
					endgamecontroller = massivedamagecontroller.UpdateMassiveDamage(DeltaTime, Game1Instance, MultiTouchTapArray);
					break;
				case SpecialType.WhiteBreeze:
					endgamecontroller = whitebreeze.UpdateWhiteWind(DeltaTime, MultiTouchTapArray);
					break;
			}

			//SHut this controller down
			if(endgamecontroller)
			{
				// Hands control back to the state recorded before the special; this controller
				// keeps its special but stops being used once the state changes.
				Game1.gameroundstate = OriginalGameRoundState;
			}
		}

		public void DrawSpecialsController(SpriteBatch pointspritebatch, SpriteBatch Pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont)
		{
			switch (specialtype)
			{
				case SpecialType.None:
					break;
				case SpecialType.MassiveDamage:
					massivedamagecontroller.DrawMassiveDamage(pointspritebatch, SpriteSheet, GameFont);
					break;
				case SpecialType.WhiteBreeze:
					whitebreeze.DrawWhiteWind(pointspritebatch, SpriteSheet, GameFont);
					break;
			}
		}
	}
}
