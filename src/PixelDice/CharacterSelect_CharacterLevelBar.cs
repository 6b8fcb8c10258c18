/*
 * Shows a sliding banner for the selected hero or monster: the name, the level, a rank icon and
 * level cap for monsters, and an XP progress bar. CycleNewBar records the next character and
 * starts a slide off. UpdateBar then waits for the slide to reach OffScreenLocation, refreshes the
 * cached text and progress from that character, and slides the bar back on unless BlockReturn is
 * set. DrawBar offsets every piece vertically by the lerper's current value, so all parts move
 * together.
 */
using System;
using Spring.Comms;

namespace PixelDice
{
	class CharacterSelect_CharacterLevelBar : GameObject
	{
		public CharacterSelect_CharacterLevelBar ()
		{

			hasReachedMaxLevel = false;

			// The XP strip is drawn from a white pixel, so DrawBar can tint and stretch it to any
			// size.
			thisXPBar = new GameObject ();
			thisXPBar.SetAllColours (0.3f, 0.86f, 0.647f);
			thisXPBar.DrawRect = Game1.WhitePixelRect;

			BlockReturn = false;
			
			lerper = new LerpHandler_Float();
			DrawRect = new Microsoft.Xna.Framework.Rectangle (0, 851, 172, 14);
			DrawOrigin = new Microsoft.Xna.Framework.Vector2 (30, 3);
			SetAllColours (0.2f, 0.2f, 0.4f);
			scale = 4;

			LevelInfo = new string[2];
			ClrArray = new Microsoft.Xna.Framework.Color[2];
			ClrArray [0] = Microsoft.Xna.Framework.Color.LightSkyBlue;
			ClrArray [1] = Microsoft.Xna.Framework.Color.Goldenrod;

			RankItem = new GameObject();
			SetRankRect ();
			RankItem.SetDrawOriginToCentre();
			RankItem.vLocation = new Microsoft.Xna.Framework.Vector2 (535, 22);
			RankItem.scale = 3.5f;

			MenuStatusBar.SetMenuStatusBarColour (this);

		}

		/// <summary>
		/// The name of the character currently on the bar. It stays null until the first refresh,
		/// and DrawBar draws nothing until then.
		/// </summary>
		string CharacterName;
		string[] LevelInfo;
		int Level;
		bool IsMonsterBar;
		int Rank;
		int MaxLevelCap;
		LerpHandler_Float lerper;
		public SmartObject NextCharacter;
		/// <summary>
		/// Means a swap is pending. UpdateBar acts on it only once the lerp value equals
		/// OffScreenLocation exactly.
		/// </summary>
		bool LerpingOff_willBeLerpigOnAgain;
		Microsoft.Xna.Framework.Color[] ClrArray;
		GameObject RankItem;
		/// <summary>
		/// When set, LerpOnScreen and BringBackOnExistingBar do nothing, so the bar stays off
		/// screen.
		/// </summary>
		bool BlockReturn;
		float PercentProgressInThisLevel;
		float OffScreenLocation = -100f;
		GameObject thisXPBar;

		bool hasReachedMaxLevel;
		bool hasReachedMaxLevelForNewBar;

		public void CycleNewBar(SmartObject Character, int MonsterIDFromPetMonster, SmartObject PlayerHero, bool ForceHero = false)
		{
			// LerpOffScreen clears the pending flag, so the flag has to be set again after it,
			// which the next lines do.
			BlockReturn = false;

			NextCharacter = Character;
			LerpOffScreen ();

			LerpingOff_willBeLerpigOnAgain = true;
			NextCharacter = Character;
			// A hero's max-level flag is set here, before the slide. A null Character fails this
			// type test and takes the else branch.
			if (Character is Hero) {
				if (Character != null && Character.battledata.CurrentXPLevel == GameBalancing_LevelCap.playerLevelCap) {
					hasReachedMaxLevel = true;
				} else {
					hasReachedMaxLevel = false;
				}
			} else {
				// A non-hero passed with -1 is blocked from coming back, so the bar only slides
				// off.
				if (MonsterIDFromPetMonster == -1) {
					BlockReturn = true;
				}
			}

			if (ForceHero) {
				//only force hero if it's a monster from pet monster

				if (MonsterIDFromPetMonster == -1) {
					if (CharacterName != PlayerHero.CharacterName) {
						NextCharacter = PlayerHero;
						BlockReturn = false;
					} else {
						BlockReturn = false;
						LerpOnScreen ();
					}
				}
			}

		}






		void SetRankRect()
		{
			// Ranks 0 to 3 pick icons 8 pixels apart on the sheet, for example rank 2 gives x 16.
			// Any other rank, negative ones included, uses the icon at x 32.
			switch (Rank) {
			case 0:
				RankItem.DrawRect = new Microsoft.Xna.Framework.Rectangle (0, 843, 7, 7);
				break;
			case 1:
				RankItem.DrawRect = new Microsoft.Xna.Framework.Rectangle (8, 843, 7, 7);
				break;
			case 2:
				RankItem.DrawRect = new Microsoft.Xna.Framework.Rectangle (16, 843, 7, 7);
				break;
			case 3:
				RankItem.DrawRect = new Microsoft.Xna.Framework.Rectangle (24, 843, 7, 7);
				break;
			default:
				RankItem.DrawRect = new Microsoft.Xna.Framework.Rectangle (32, 843, 7, 7);
				break;
			}
		}


		public void ForceInstantDeactivate()
		{
			// Both lerp values are OffScreenLocation, so the bar is pinned off screen. Clearing
			// the pending flag stops UpdateBar from bringing it back.
			lerper.SetLerp (true, OffScreenLocation, OffScreenLocation, 3);
			LerpingOff_willBeLerpigOnAgain = false;
		}


		public void BlockExistingBarReturn_AfterMonsterSell()
		{
			BlockReturn = true;
		}

		public void BringBackOnExistingBar()
		{
			if (BlockReturn == false) {
				lerper.SetLerp (false, 0, OffScreenLocation, 3f);
			}
		}


		public void LerpOnScreen ()
		{
			if (BlockReturn == false) {
				lerper.SetLerp (false, 0, 0, 3);
			}
		}

		public void LerpOffScreen ()
		{
			lerper.SetLerp(false, OffScreenLocation, 0, 3);
			LerpingOff_willBeLerpigOnAgain = false;
		}

		public void UpdateBar (float DeltaTime)
		{
			lerper.UpdateLerpHandler (DeltaTime);

			// The level is read every frame, even between refreshes, but LevelInfo only takes it
			// in at refresh time.
			if (NextCharacter != null) {
				Level = NextCharacter.battledata.CurrentXPLevel;
			}

			if (LerpingOff_willBeLerpigOnAgain && lerper.Value == OffScreenLocation) {

				// This is checked against the player level cap for monsters too. At the cap, the
				// previous PercentProgressInThisLevel is kept instead of being recomputed.
				hasReachedMaxLevel = NextCharacter != null && NextCharacter.battledata.CurrentXPLevel == GameBalancing_LevelCap.playerLevelCap;

				LevelInfo [0] = SEngine.Localization.Localization.GetText(1400) + Level;
				LerpOnScreen ();
				CharacterName = NextCharacter.CharacterName;

				if (hasReachedMaxLevel == false) {
					// For example, 150 XP toward a target of 300 gives 0.5, which fills half the
					// strip.
					PercentProgressInThisLevel = NextCharacter.battledata.CurrentXPProgressInToThisLevel / (float)XPBar.GetXPTargetForNextLevel(NextCharacter.battledata.CurrentXPLevel);
				}


				if (PercentProgressInThisLevel > 1) {
					Console.WriteLine ("Character Level Bar Exceeded Max");
					PercentProgressInThisLevel = 1;
				}

				if (NextCharacter is Monster) {
					IsMonsterBar = true;
					// Rank sets both the level cap text in LevelInfo[1] and the rank icon.
					Rank = ((Monster)NextCharacter).Rank_WorstZero_S5;
					MaxLevelCap = GameBalancing_LevelCap.GetLevelCap (Rank);
					SetRankRect ();
					LevelInfo [1] = SEngine.Localization.Localization.GetText(1401) + MaxLevelCap;
				} else {
					IsMonsterBar = false;
				}

			}
		}


		public void DrawBar (Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch, Microsoft.Xna.Framework.Graphics.Texture2D HUDSheet, Microsoft.Xna.Framework.Graphics.SpriteFont GameFont, Microsoft.Xna.Framework.Graphics.Texture2D SpriteSheet)
		{
			if (CharacterName != null) {


				Draw (pointspritebatch, HUDSheet, vLocation + new Microsoft.Xna.Framework.Vector2 (0, lerper.Value), scale, 0, true);

				var size = GameFont.MeasureString(CharacterName);
				// The name is scaled to fit about 200 units, but never above 3. A name 100 units
				// wide gets scale 2, while a 50-unit name would get 4 and is capped to 3.
				var len = 200f / size.X;
				len = Math.Min(len, 3f);
				TextFunctions.DrawTextWithDropShadow (CharacterName, len, new Microsoft.Xna.Framework.Vector2 (10, lerper.Value + 12), Microsoft.Xna.Framework.Color.LightSkyBlue, 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);

				if (IsMonsterBar) {
					// LevelInfo entries are drawn in the matching ClrArray colours: the level in
					// sky blue and the cap in goldenrod.
					TextFunctions.DrawConcatinatedText (LevelInfo, ClrArray, 3, new Microsoft.Xna.Framework.Vector2 (240, lerper.Value + 12), 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false, true, 1);
					RankItem.Draw (pointspritebatch, HUDSheet, RankItem.vLocation + new Microsoft.Xna.Framework.Vector2 (0, lerper.Value), RankItem.scale, 0, true);
					TextFunctions.DrawTextWithDropShadow (SEngine.Localization.Localization.GetText(1399), 3, new Microsoft.Xna.Framework.Vector2 (450, lerper.Value + 12), Microsoft.Xna.Framework.Color.Gray, 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);

				} else {
					TextFunctions.DrawTextWithDropShadow (LevelInfo [0], 3, new Microsoft.Xna.Framework.Vector2 (240, lerper.Value + 12), Microsoft.Xna.Framework.Color.LightSkyBlue, 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);

					if (hasReachedMaxLevel) {
						TextFunctions.DrawTextWithDropShadow ("MAX", 3, new Microsoft.Xna.Framework.Vector2 (358, lerper.Value + 12), Microsoft.Xna.Framework.Color.Goldenrod, 1, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);
					}

				}
					


				float XPBarheight = 2;
				float XPBarTotalWidth = 280;


				// The black backing is 280 by 6. The track and fill below it are inset by
				// XPBarheight and are 278 wide.
				thisXPBar.Draw (pointspritebatch, SpriteSheet, new Microsoft.Xna.Framework.Vector2 (234, lerper.Value + 34 * Game1.ScreenRatioUpwardsMultiplier.Y), new Microsoft.Xna.Framework.Vector2 ((XPBarTotalWidth), XPBarheight * 3), 0, true, Game1.WhitePixelRect, thisXPBar.fAlpha*0.8f, Microsoft.Xna.Framework.Color.Black);


				thisXPBar.Draw (pointspritebatch, SpriteSheet, new Microsoft.Xna.Framework.Vector2 (234 + XPBarheight * 0.5f, lerper.Value + 34 * Game1.ScreenRatioUpwardsMultiplier.Y + XPBarheight), new Microsoft.Xna.Framework.Vector2 ((XPBarTotalWidth - XPBarheight ), XPBarheight), 0, true, Game1.WhitePixelRect, thisXPBar.fAlpha, new Microsoft.Xna.Framework.Color(0.2f,0.2f,0.25f));
				// The fill width is 278 times the progress, so a progress of 0.5 gives 139.
				thisXPBar.Draw (pointspritebatch, SpriteSheet, new Microsoft.Xna.Framework.Vector2 (234 + XPBarheight * 0.5f, lerper.Value + 34 * Game1.ScreenRatioUpwardsMultiplier.Y + XPBarheight), new Microsoft.Xna.Framework.Vector2 ((XPBarTotalWidth - XPBarheight) * PercentProgressInThisLevel, XPBarheight), 0, true, Game1.WhitePixelRect, thisXPBar.fAlpha, Microsoft.Xna.Framework.Color.Goldenrod);
			}
		}

	}
}
