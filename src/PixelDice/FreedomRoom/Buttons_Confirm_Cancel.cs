/*
 * Holds a pair of framed buttons for a confirm-or-cancel choice: index 0 on the left cancels and
 * index 1 on the right confirms. Both are built with the same ButtonResult, so the update tells
 * them apart by index only. UpdateConfirmCanclButtons reports whether either was hit, and
 * WasCancel says which one. LerpOffScreen slides both away together.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine;
using SEngine.Localization;


namespace PixelDice.FreedomRoom
{
	internal class Buttons_Confirm_Cancel
	{
		FramedButton[] framedbuttons;

		public Buttons_Confirm_Cancel(Player localplayer)
		{
			float btnscale = MonsterPedia.ButtonSacleForConstrictor;
			float mainbtnscale = MonsterPedia.Buttonscale;
			// Both buttons use 1.3 times the dice builder button scale.
			mainbtnscale = DiceBuilder_FramedButtons.Buttonscales * 1.3f;

			framedbuttons = new FramedButton[2];
			framedbuttons[0] = new FramedButton (ButtonResult.DiceBuilder_Cancel, new Vector2 (200, 450), false, 1, 1, true, 0, true, false, true, true,localplayer);
			framedbuttons[0].SetToAlternateButtonSize (0);
			framedbuttons[0].scale = mainbtnscale;
			framedbuttons[0].SetButtonText (false, Localization.GetText (1014),"");

			framedbuttons[1] = new FramedButton (ButtonResult.DiceBuilder_Cancel, new Vector2 (824, 450), false, 1, 1, true, 0, true, false, true, true,localplayer);
			framedbuttons[1].SetToAlternateButtonSize (0);
			framedbuttons[1].scale = mainbtnscale;
			framedbuttons[1].SetButtonText (false, Localization.GetText (1369),"");



		}

		public void LerpOffScreen()
		{
			for (int i = 0; i < framedbuttons.Length; i++) {
				framedbuttons [i].LerpOffScreen ();
			}
		}

		/// <summary>
		/// Buttons are tested in order, and testing stops after the first hit. While a back press
		/// is pending and no overlay mode is set, the hit is forced true if the cancel button is
		/// right of X 60; because index 0 is tested first, that resolves to cancel. If the cancel
		/// button is at X 60 or less, the back press forces the result to false, so taps are
		/// ignored too.
		/// </summary>
		public bool UpdateConfirmCanclButtons(float DeltaTime, Vector2[] Multitouchtaparray, out bool WasCancel, Player localplayer)
		{
			WasCancel = false;
			bool Collision = false;
			for (int i = 0; i < framedbuttons.Length; i++) {
				if (Collision == false) {
					Collision = framedbuttons [i].UpdateButton (Multitouchtaparray, DeltaTime);


					if (localplayer.playerinput.BackbuttonPressed && Game1.overlaymode == OverlayMode.None) {
						if (framedbuttons [0].vLocation.X > 60) {
							Collision = true;
						} else {
							Collision = false;
						}
					}

					if (i == 0 && Collision == true) {
						// Consumes the back press so it is not acted on again.
						localplayer.playerinput.BackbuttonPressed = false;
						WasCancel = true;
					}
				}
			}

			return Collision;
		}

		public void DrawConfirmCancelButtons(SpriteBatch pointspritebatch, Texture2D SpriteSheet,SpriteFont GameFont)
		{
			for (int i = 0; i < framedbuttons.Length; i++) {
				framedbuttons [i].DrawButton (pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Vector2.Zero,Sengine.UltraWideSreenDownardsMultiplier);
			}
		}
	}
}
