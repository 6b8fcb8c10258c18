/*
 * Shown when the hero has no free pet slot. It offers a button whose press leads elsewhere and
 * shows a pulsing "No Space" sign with text. The button is mirrored to the right side, and its two
 * text lines come from TransitionalText. A press is reported only while the screen's horizontal
 * offset is within 20 units of rest, so presses during a slide are ignored. The sign and text
 * share one alpha that follows the flashing value from CharacterSelect.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
namespace PixelDice.MonsterHunter
{
	internal class NoSlotsScreen
	{
		private BackOKButton GoToEcoHousebutton;
		private GameObject NoMonsterSign;
		public NoSlotsScreen(Player localplayer)
		{
			this.GoToEcoHousebutton = new BackOKButton(localplayer);
			// Mirrors the button about the 1024-wide reference screen and copies that X into both
			// targets so all three positions agree.
			this.GoToEcoHousebutton.Back_OKButton.vLocation.X = 1024f - this.GoToEcoHousebutton.Back_OKButton.vLocation.X;
			this.GoToEcoHousebutton.Back_OKButton.ActiveTargetLocation.X = this.GoToEcoHousebutton.Back_OKButton.vLocation.X;
			this.GoToEcoHousebutton.Back_OKButton.TargetLocation.X = this.GoToEcoHousebutton.Back_OKButton.vLocation.X;
			this.GoToEcoHousebutton.Back_OKButton.SetButtonType(true);
			this.GoToEcoHousebutton.Back_OKButton.SetButtonText(true, TransitionalText.FreedomeButton1, TransitionalText.FreedomeButton2);
			this.NoMonsterSign = new GameObject();
			// This source rectangle is read from the HUD sheet, not the sprite sheet, when drawn.
			this.NoMonsterSign.DrawRect = new Rectangle(601, 122, 24, 24);
			this.NoMonsterSign.vLocation = new Vector2(700f, 440f);
			this.NoMonsterSign.scale = 6f;
			this.NoMonsterSign.SetDrawOriginToCentre();
		}
		public bool UpdateNoSlotsScreen(float DeltaTime, Vector2[] MultiTouchTapArray, float XOffset)
		{
			bool result = this.GoToEcoHousebutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);
			// A press during a slide, e.g. an offset of −35, is dropped.
			if (result && Math.Abs(XOffset) > 20f)
			{
				result = false;
			}
			return result;
		}
		public void DrawNopSlotsScreen(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, float XOffset, SpriteFont GameFont, Texture2D HUDSheet)
		{
			this.GoToEcoHousebutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(XOffset, 0f));
			// Alpha is 0.5 plus half the flashing value, e.g. 0.4 gives 0.7, so the sign never
			// fades below half while that value stays non-negative.
			float b = 0.5f + CharacterSelect.FastFlashingLessExtreme.fRed * 0.5f;
			this.NoMonsterSign.Draw(pointspritebatchtoplayer, HUDSheet, this.NoMonsterSign.vLocation + new Vector2(XOffset, 0f), this.NoMonsterSign.scale, 0f, true, this.NoMonsterSign.DrawRect, b, Color.White);
			// The label sits 140 units below the sign and pulses with the same alpha.
			TextFunctions.DrawJustifiedText("No Space", 4f, this.NoMonsterSign.vLocation + new Vector2(XOffset, 140f), Color.Goldenrod, b, GameFont, pointspritebatchtoplayer, true, true);
		}
	}
}
