/*
 * Puts a confirm button on the right side of the screen with a horizontal slide offset. A press
 * counts only once that offset has settled near zero. An accepted press checks character unlocks
 * and new heroes and plays a sound. The caller shifts the button further with its own offset when
 * drawing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.Pokemans_revealScreen;
using SEngine.Localization;
namespace PixelDice.MonsterHunter
{
	internal class FinishButton
	{
		private BackOKButton FinishedRevealButton;
		private LerpHandler_Float lerper;
		public FinishButton(Player localplayer)
		{
			this.FinishedRevealButton = new BackOKButton(localplayer);
			// Mirrors the button about the 1024-wide reference screen, e.g. X 100 becomes 924. The
			// target locations are copied from it so all three positions agree.
			this.FinishedRevealButton.Back_OKButton.vLocation.X = 1024f - this.FinishedRevealButton.Back_OKButton.vLocation.X;
			this.FinishedRevealButton.Back_OKButton.ActiveTargetLocation.X = this.FinishedRevealButton.Back_OKButton.vLocation.X;
			this.FinishedRevealButton.Back_OKButton.TargetLocation.X = this.FinishedRevealButton.Back_OKButton.vLocation.X;
			this.FinishedRevealButton.Back_OKButton.SetButtonType(true);
			this.FinishedRevealButton.Back_OKButton.SetButtonText(false, Localization.GetText(1017), " ");
			this.lerper = new LerpHandler_Float();
			this.lerper.SetLerp(true, 0f, 512f, 3f);
		}
		public bool UpdateFinishedRevealButton(Vector2[] MultiTouchTapArray, float DeltaTime, Player localplayer)
		{
			bool b = this.FinishedRevealButton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);
			// Taps are ignored while the slide offset is above 10, that is, while the button is
			// still drawn more than 10 units from its place.
			if (this.lerper.Value > 10f)
			{
				b = false;
			}
			if (b)
			{
				CharactersUnlockedCalculator.CheckUplockedCharacters(localplayer);
				PixelDice.Pokemans_revealScreen.NewHeroRevealed.CheckForNewHeroUnlocked(localplayer);
				Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
			}
			// The lerper advances after the check, so the press test uses the previous frame's
			// offset.
			this.lerper.UpdateLerpHandler(DeltaTime);
			return b;
		}
		public void ActiavetButton()
		{
		}
		public void DrawFinishedRevealButton(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, float LerpingOffXOffset)
		{
			this.FinishedRevealButton.DrawBackOKButton(pointspritebatch, SpriteSheet, GameFont, new Vector2(this.lerper.Value + LerpingOffXOffset, 0f));
		}
	}
}
