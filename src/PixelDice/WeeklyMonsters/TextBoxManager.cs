/*
 * Keeps one dialogue box whose message is picked at random from a localized set: one set is for
 * waiting on the server, the other for choosing a monster. Either Set method builds a fresh
 * ShopTextBox through NewTextBox. UpdateTextBoxManager and DrawTextBoxManager then pass each frame
 * on to that box, so a Set call must come first. Calling a Set method again swaps in a new box
 * with a newly drawn message.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using PixelDice.ShopInterirors;
using SEngine;
using SEngine.Localization;
namespace PixelDice.WeeklyMonsters
{
	internal class TextBoxManager
	{
		private ShopTextBox shoptextbox;
		private Vector2 ShopBoxOffset;
		public TextBoxManager()
		{
			this.ShopBoxOffset = new Vector2(0f, 50f);
		}
		/// <summary>
		/// Picks one of seven waiting messages. Rnd.Next(0, 8) returns 0 to 7, and both 0 and 7
		/// fall through to the default text, so the default appears twice as often.
		/// </summary>
		public void SetForServerWaiting(SpriteFont GameFont)
		{
			int messageIndex = Game1.Rnd.Next(0, 8);
			// Starts as the first message, so any index without a case below keeps it.
			string S = Localization.GetText((int)StringID.WaitForServer01);
			switch (messageIndex)
			{
			case 1:
				S = Localization.GetText((int)StringID.WaitForServer02);
				break;
			case 2:
				S = Localization.GetText((int)StringID.WaitForServer03);
				break;
			case 3:
				S = Localization.GetText((int)StringID.WaitForServer04);
				break;
			case 4:
				S = Localization.GetText((int)StringID.WaitForServer05);
				break;
			case 5:
				S = Localization.GetText((int)StringID.WaitForServer06);
				break;
			case 6:
				S = Localization.GetText((int)StringID.WaitForServer07);
				break;
			}
			this.NewTextBox(S, GameFont);
		}
		public void SetForChoosingMonster(SpriteFont GameFont)
		{
			// Next(0, 14) returns 0 to 13, so each of the fourteen texts is equally likely.
			int messageIndex = Game1.Rnd.Next(0, 14);
			// Index 0 has no case and keeps this starting message.
			string S = Localization.GetText((int)StringID.WeeklyMonsterGuy01);
			switch (messageIndex)
			{
			case 1:
				S = Localization.GetText((int)StringID.WeeklyMonsterGuy02);
				break;
			case 2:
				S = Localization.GetText((int)StringID.WeeklyMonsterGuy03);
				break;
			case 3:
				S = Localization.GetText((int)StringID.WeeklyMonsterGuy04);
				break;
			case 4:
				S = Localization.GetText((int)StringID.WeeklyMonsterGuy05);
				break;
			case 5:
				S = Localization.GetText((int)StringID.WeeklyMonsterGuy06);
				break;
			case 6:
				S = Localization.GetText((int)StringID.WeeklyMonsterGuy07);
				break;
			case 7:
				S = Localization.GetText((int)StringID.WeeklyMonsterGuy08);
				break;
			case 8:
				S = Localization.GetText((int)StringID.WeeklyMonsterGuy09);
				break;
			case 9:
				S = Localization.GetText((int)StringID.WeeklyMonsterGuy10);
				break;
			case 10:
				S = Localization.GetText((int)StringID.WeeklyMonsterGuy11);
				break;
			case 11:
				S = Localization.GetText((int)StringID.WeeklyMonsterGuy12);
				break;
			case 12:
				S = Localization.GetText((int)StringID.WeeklyMonsterGuy13);
				break;
			case 13:
				S = Localization.GetText((int)StringID.WeeklyMonsterGuy14);
				break;
			}
			this.NewTextBox(S, GameFont);
		}
		private void NewTextBox(string S, SpriteFont GameFont)
		{
			// Each call replaces the previous box outright, so whatever that box was showing or
			// had advanced to is dropped along with it.
			this.shoptextbox = new ShopTextBox(GameFont, S, false);
		}
		/// <summary>
		/// Call one of the Set methods first; until then shoptextbox is null.
		/// </summary>
		public void UpdateTextBoxManager(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer)
		{
			// Taps and the player are passed straight through; this class does no input handling
			// of its own.
			this.shoptextbox.UpdateShopTextBox(DeltaTime, MultiTouchTapArray, localplayer);
		}
		public void DrawTextBoxManager(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, Vector2 Offset, Texture2D HUDSheet)
		{
			// The box is always drawn 50 lower than the caller's offset.
			this.shoptextbox.DrawShopTextBox(pointspritebatchtoplayer, GameFont, Offset + this.ShopBoxOffset, HUDSheet);
		}
	}
}
