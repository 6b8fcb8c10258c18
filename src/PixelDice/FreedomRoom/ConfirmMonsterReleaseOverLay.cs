/*
 * Shows an overlay asking the player to confirm releasing a monster, with the monster's name and
 * level, over a screen fade and with confirm/cancel buttons. ActivateReleaseOverLay must be called
 * before update or draw, since it creates the buttons and the lerper. A choice starts the exit:
 * the fade heads to alpha 1 on confirm or 0 on cancel, and the panel slides up.
 * UpdateReleaseOverLay returns true on only one frame, the one where the exit finishes after a
 * confirm. It empties the game's input on every active frame, after the buttons have read their
 * taps.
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
	internal class ConfirmMonsterReleaseOverLay:GameObject
	{
		public bool Active;

		Buttons_Confirm_Cancel confirmorcancelbuttons;


		LerpHandler_Float VerticalLerper;

		bool Exiting;
		/// <summary>
		/// Set only on confirm; it becomes the return value when the exit finishes.
		/// </summary>
		bool WillReleaseOnExit;

		string Name;
		int MonsterLevel;

		public void ActivateReleaseOverLay(Player localplayer, SmartObject MonsterBeingSetFree, Game1 Game1Instance)
		{
			WillReleaseOnExit = false;
			Exiting = false;
			this.confirmorcancelbuttons = new Buttons_Confirm_Cancel (localplayer);
			SetAlpha (false,0.1f,0,0.7f);
			this.VerticalLerper = new LerpHandler_Float ();
			this.VerticalLerper.SetLerp (true, 0, -768, 2);
			this.Active = true;

			this.vLocation = new Vector2 (0, this.VerticalLerper.Value);

			// Name and level update only for a template index of 0 or more. Otherwise the values
			// from an earlier activation remain (null and 0 on first use).
			if (MonsterBeingSetFree.TemplateCharacterArrayIndexID > -1) {
				this.Name = MonsterBeingSetFree.CharacterName;
				this.MonsterLevel = MonsterBeingSetFree.battledata.CurrentXPLevel;
			}
		}

		public bool UpdateReleaseOverLay(Vector2[] MultiTouchTapArray, Game1 Game1Instance, float DeltaTime,ScreenFade screenfade, Player localplayer)
		{
			bool Returnvalue = false;

			if (Active) {
				UpdateColours (DeltaTime);

				bool WasCancel = false;
				// Buttons update first every frame because of short-circuit order; the Exiting
				// check stops a second tap during the slide-out from restarting the exit.
				if (confirmorcancelbuttons.UpdateConfirmCanclButtons (DeltaTime, MultiTouchTapArray, out WasCancel, localplayer) && Exiting == false) {
					Game1.PlaySpecificSoundEffect (SoundEffectType.MenuBtn_MicroConfirm);

					if (WasCancel == false) {
						WillReleaseOnExit = true;
						SetAlpha (true,0.3f,1,1);
					} else {
						SetAlpha (true,0.3f,1,0);
					}

					Exiting = true;
					VerticalLerper.SetLerp (false, -768, 0, 3);
					confirmorcancelbuttons.LerpOffScreen ();
				}


				VerticalLerper.UpdateLerpHandler (DeltaTime);
				vLocation = new Vector2 (0, VerticalLerper.Value);
				Game1Instance.EmptyInput_EachFrame ();

				if (Exiting == true) {
					// Exact comparisons: the exit waits for the alpha to land exactly on an end
					// value and for the panel to be more than 400 units above its rest position.
					if (fAlpha == 0 || fAlpha == 1) {
						if (VerticalLerper.Value < -400) {
							Active = false;
							Returnvalue = WillReleaseOnExit;
						}
					}
				}
			}

			return Returnvalue;
		}

		public void DrawReleaseOverLay(SpriteBatch pointspritebatchTopLayer, Texture2D spriteSheet, SpriteFont GameFont)
		{
			if (Active) {
				// The fade uses this object's alpha, which SetAlpha drives.
				ScreenFade.ForceDrawFade (pointspritebatchTopLayer, spriteSheet, fAlpha);

				// Text lines sit at fixed Y positions plus vLocation, so they slide with the
				// panel; the upper lines scale with the screen ratio and the smaller ones with the
				// ultra-wide multiplier.
				TextFunctions.DrawJustifiedText (Localization.GetText (1482), 6 * Sengine.ScreenRationReductionMultiplier.Y, new Vector2 (512, 130) + vLocation, Color.White, 1, GameFont, pointspritebatchTopLayer, false, true);


				TextFunctions.DrawJustifiedText (Name + Localization.GetText (1483), 6 * Sengine.ScreenRationReductionMultiplier.Y, new Vector2 (512, 180) + vLocation, Color.White, 1, GameFont, pointspritebatchTopLayer, false, true);
				TextFunctions.DrawJustifiedText (Localization.GetText (1484) + MonsterLevel, 6 * Sengine.ScreenRationReductionMultiplier.Y, new Vector2 (512, 230) + vLocation, Color.White, 1, GameFont, pointspritebatchTopLayer, false, true);
				TextFunctions.DrawJustifiedText (Localization.GetText (1486), 3 * Sengine.UltraWideSreenDownardsMultiplier, new Vector2 (512, 290) + vLocation, Color.White, 1, GameFont, pointspritebatchTopLayer, false, true);
				TextFunctions.DrawJustifiedText (Localization.GetText (1487), 3 * Sengine.UltraWideSreenDownardsMultiplier, new Vector2 (512, 320) + vLocation, Color.White, 1, GameFont, pointspritebatchTopLayer, false, true);
				TextFunctions.DrawJustifiedText (Localization.GetText (1488), 3 * Sengine.UltraWideSreenDownardsMultiplier, new Vector2 (512, 350) + vLocation, Color.White, 1, GameFont, pointspritebatchTopLayer, false, true);

				// Buttons are drawn without vLocation; they move through their own LerpOffScreen
				// rather than with the panel.
				confirmorcancelbuttons.DrawConfirmCancelButtons (pointspritebatchTopLayer, spriteSheet, GameFont);
			}
		}
	}
}
