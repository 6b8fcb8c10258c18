using SEngine.Localization;
using PixelDice.DiceOPedia;

namespace PixelDice
{
	static class CharacterSelect_Customization_OKButton
	{
		internal static FramedButton OKButton;
		static bool LerpingOffForNew;



		internal static void ActivateNewButton(Player localplayer)
		{
			OKButton = new FramedButton (ButtonResult.ConfirmSwitchMonster, new Microsoft.Xna.Framework.Vector2 (120, 100 * Game1.ScreenRatioUpwardsMultiplier.Y), false, 1, 1f, true, 0, true, false, true, false, localplayer);
			OKButton.SetToAlternateButtonSize (0);
			OKButton.SetButtonText(false, Localization.GetText (1017), "");//localisation
			OKButton.LerpSpeedMultiplier = 2f;
		}


		/// <summary>
		/// A fresh button is created when none exists or when the current one has come to rest off
		/// screen.
		/// </summary>
		internal static void BringOnScreenIfNotALreay(Player localplayer)
		{
			if (OKButton == null) {
				ActivateNewButton (localplayer);
			} else {
				if (IsOffScreen ()) {
					ActivateNewButton (localplayer);
				}
			}

		}

		public static bool IsOffScreen()
		{
			bool IsOff = false;

			// Only counts as off screen once the button has stopped at its target, so a button
			// still moving, for example toward the item screen, is not rebuilt.
			if (OKButton.ActiveTargetLocation == OKButton.vLocation) {  // only count it as off if it's fully there. so not when switching to item screen etc

				if (OKButton.vLocation.X < 0 || OKButton.vLocation.X > Game1.ReferenceScreenRes.X) {
					IsOff = true;
				}

			}
			return IsOff;

		}


		public static void SetForItemsScreen(Player localplayer)
		{
			OKButton = new FramedButton (ButtonResult.ConfirmSwitchMonster, new Microsoft.Xna.Framework.Vector2 (90, 50), false, 1, 1f, true, 0, true, false, true, false, localplayer);
			OKButton.SetToAlternateButtonSize (0);
			OKButton.SetButtonText(false, Localization.GetText (1017), "");//localisation
			OKButton.LerpSpeedMultiplier = 2f;
		}



		/// <summary>
		/// With LerpOffForever false, LerpingOffForNew is set.
		/// </summary>
		public static void LerpOffForNewButton(bool LerpOffForever)
		{
			if (OKButton != null) {
				if (LerpOffForever==false)  {
					LerpingOffForNew = true;
				}

				if (OKButton != null) {
					OKButton.LerpOffScreen ();
				}
			}
		}

		/// <summary>
		/// Snaps the button straight to its target after starting the lerp off, so it is hidden at
		/// once rather than sliding.
		/// </summary>
		public static void ForceOffScreen()
		{
			LerpingOffForNew = false;
			if (OKButton != null) {
				OKButton.LerpOffScreen ();
				OKButton.vLocation = OKButton.ActiveTargetLocation;
				OKButton.TargetLocation = OKButton.vLocation;

			}
		}

		public static bool UpdateOKButton(Microsoft.Xna.Framework.Vector2[] MultiTouchTapArray, float DeltaTime, Player localplayer)
		{

			bool OKbutton_pressed = false;
			//if it's a popup, it'll exit and be back with new monster.

			if (OKButton != null) {
				OKbutton_pressed = OKButton.UpdateButton (MultiTouchTapArray, DeltaTime, DicopediaButton.VerticalDiceopediaOffset);

				if (OKbutton_pressed) {
					// Clearing the back press lets a tap made a few frames early count instead of
					// also triggering back.
					localplayer.playerinput.BackbuttonPressed = false;  //blocks if Backbutton was pressed. This allows pressing of any button a few frames in advance of Firstpersonview lerp back to movemap
					// A confirm that started from a town map or results shortcut returns to that
					// screen and clears the shortcut flag so it applies only once.
					if (Game1.ForcedStateCameFromTownMapShortCut) {
						Game1.forcemenustatetoThis = CustomizationMode.ForceToTownView;
						Game1.ForcedStateCameFromTownMapShortCut = false;
						Overworld.OverworldManager.CancelReleaseTaps = true;
					}


					if (Game1.ForcedStateCameFromResultsShortCut) {
						Game1.ForcedStateCameFromResultsShortCut = false;
						Game1.gamestate = GameState.Results;
					}


				}

			}





			//When calling up build dice screen from map or battle, it stays half off screen permanantley after. so set it to backup if it has lerped off (half offscreen) by any chance.
			if (DiceBuilder.ZoomBackToMapFromBuildDice) {

				// When coming back from dice building, a resting button in dice select or
				// overworld view is treated as pressed so it does not stay half off screen.
				// OKButton must not be null here.
				if (OKButton.ActiveTargetLocation == OKButton.vLocation) { //this was maybe a dirty fix. but, when new diceobject was swapped, you could see it again. don't know why it went back on screen.
					if (Game1.tutorialmode == ActiveTutorialMode.None && Game1.overlaymode == OverlayMode.None) {
						if (CharacterSelect.customizationController.customizationMode == CustomizationMode.DiceSelect) {
							OKbutton_pressed = true;
						}

						if (CharacterSelect.customizationController.customizationMode == CustomizationMode.OverworldView) {  //just cos, if you hit battle while in dice screen. it stays activefor some reason.
							OKbutton_pressed = true;
						}
					}
				}

			}


			return OKbutton_pressed;
		}


		public static void DrawOKButton(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch, Microsoft.Xna.Framework.Graphics.Texture2D SpriteSheet, Microsoft.Xna.Framework.Graphics.SpriteFont GameFont, Microsoft.Xna.Framework.Vector2 Offset)
		{

			if (OKButton != null) {
				OKButton.DrawButton (pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offset, SEngine.Sengine.UltraWideSreenDownardsMultiplier);
			}

		}



	}

}
