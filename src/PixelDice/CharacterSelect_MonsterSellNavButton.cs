/*
 * Builds and runs one arrow button for switching between the monster select screen and the sell
 * view. SetUpButtonsForMonsterSelectPrimarySCreen must run first, because the update, draw and
 * lerp methods all use NavigationButton without a null check. The flag chooses the side: left with
 * "<" by default, or right with ">".
 */
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
	internal class CharacterSelect_MonsterSellNavButton
	{

		FramedButton[] sellButtons;
		public FramedButton NavigationButton;

		public void SetUpButtonsForMonsterSelectPrimarySCreen(Player localplayer, bool MonsterViewNotMonsterSell)
		{
			Microsoft.Xna.Framework.Vector2 buttonPos = new Microsoft.Xna.Framework.Vector2(100, 100*Game1.ScreenRatioUpwardsMultiplier.Y);
			string symbol = "<";

			if (MonsterViewNotMonsterSell) {
				buttonPos = new Microsoft.Xna.Framework.Vector2(940, 100*Game1.ScreenRatioUpwardsMultiplier.Y);
				symbol = ">";
			}

			float ThisButtonScale = MonsterPedia.Buttonscale;
			// The scale comes only from DiceBuilder_FramedButtons.Buttonscales times 1.3, then
			// times 0.71. A base of 2 gives 2.6, then 1.846.
			ThisButtonScale = DiceBuilder_FramedButtons.Buttonscales * 1.3f; //feb18- always same position and scale, to stop it moving when swapping
			NavigationButton = new FramedButton (ButtonResult.OK, buttonPos, false, 1, 0.71f, true, 0, false, true, true, true, localplayer);
			NavigationButton.scale = ThisButtonScale * 0.71f;
			NavigationButton.DrawRect.Width = 10;

			NavigationButton.LerpSpeedMultiplier = 2.5f;
			NavigationButton.SetButtonText(false, symbol, "");

		}
			

		public bool UpdateNavigationButton(float DeltaTime, Microsoft.Xna.Framework.Vector2[] MultiTouchTapArray, bool sellMonsterViewActive)
		{
			bool pressed = NavigationButton.UpdateButton (MultiTouchTapArray, DeltaTime);

			if (pressed) {
				// The next-button sound plays only when the sell view is not active, but the press
				// is still returned either way.
				if (sellMonsterViewActive == false) {
					Game1.PlaySpecificSoundEffect (SoundEffectType.MenuBtn_Next);
				}
			}

			return pressed;
		}

		public void DrawNavigationButton(SpriteBatch pointspritebatch, Microsoft.Xna.Framework.Graphics.Texture2D SpriteSheet, Microsoft.Xna.Framework.Graphics.SpriteFont GameFont, Microsoft.Xna.Framework.Vector2 Offset)
		{
			NavigationButton.DrawButton (pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offset, SEngine.Sengine.UltraWideSreenDownardsMultiplier);
		}


		public void LerpOffScreen()
		{
			NavigationButton.LerpOffScreen ();
		}


	}
}
