/*
 * Works out where the player's trophy-dice total would place them on the loaded leaderboard, then
 * draws a PvP result screen with a win, loss or neutral headline, a trophy sprite and, after a
 * qualifying win, the new rank. The rank is computed once, in the constructor, from
 * LeaderBoardEntryManager's entries and Player.TrophyDiceCount. The update reports a single tap as
 * a request to close, and only once LerperValue is above -50.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.UI;
using SEngine.Localization;
using PixelDice.Leaderboards;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace PixelDice
{
	internal class DisplayNewLeaderboardRank
	{
		GameObject trophy = new GameObject();
		public int NewRank;
		bool Exiting;
		
		public DisplayNewLeaderboardRank()
		{
			Exiting = false;
			bool PlayerPlaceFound = false;
			NewRank = -1;
			int PlayersCurrentRank = 0;
			
			for (int i = 0; i < LeaderBoardEntryManager.leaderboardentries.Length; i++)
			{
				if (LeaderBoardEntryManager.leaderboardentries[i].UID == SignInController.mInstance.GetPlayerID())
				{
					PlayersCurrentRank = LeaderBoardEntryManager.leaderboardentries[i].Rank;
				}
			}
			
			// NewRank takes the rank of the first entry, in array order, whose count is at or
			// below the player's. With counts 50, 30 and 10 and a player holding 20, the third
			// entry matches.
			for (int i = 0; i < LeaderBoardEntryManager.leaderboardentries.Length; i++)
			{
				if (PlayerPlaceFound == false) 
				{
					if (LeaderBoardEntryManager.leaderboardentries[i].TrophyDiceCount <= Player.TrophyDiceCount)
					{
						PlayerPlaceFound = true;
						NewRank = LeaderBoardEntryManager.leaderboardentries[i].Rank;
					}
				}
			}
			
			// When nothing matched, every entry has more dice than the player, so the last entry's
			// rank is used. An empty array leaves NewRank at -1.
			if (PlayerPlaceFound == false)
			{
				if(LeaderBoardEntryManager.leaderboardentries.Length > 0)
				{
					if (LeaderBoardEntryManager.leaderboardentries[LeaderBoardEntryManager.leaderboardentries.Length - 1].TrophyDiceCount > Player.TrophyDiceCount)
					{
						NewRank = LeaderBoardEntryManager.leaderboardentries[LeaderBoardEntryManager.leaderboardentries.Length - 1].Rank;
					}
				}				
			}
		}
		
		public bool UpdateDisplayLeaderBoardResults(Vector2[] MultiTouchTapArray, float LerperValue)
		{
			bool Exit = false;
			
			// Only the first tap slot is read. Exiting latches, so each instance returns true on
			// at most one call.
			if(LerperValue > -50 && Exiting == false)
			{
				if(MultiTouchTapArray[0].X >= 0)
				{
					Exit = true;
					Exiting = true;
				}
			}
			return Exit;
		}
		
		public void DrawLeaderBoardResults(SpriteBatch pointspritebatch, SpriteFont GameFont, Vector2 Offset, Texture2D SpriteSheet)
		{
			// Centring uses whichever DrawRect is set before the branches below pick this frame's
			// region. All three regions are 26 by 22, so the origin comes out the same for each.
			trophy.SetDrawOriginToCentre();
			
			// The branches are tested in order: a won level with opponent dice or a bonus stake at
			// risk, then a lost level with the player's dice at risk, then the fallback text. Each
			// branch picks its own trophy sprite region.
			if(Game1.LevelFailed == false && (PVP_GameManager.OponentVulnerableDice > 0 || PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow > 0))
			{
				TextFunctions.DrawJustifiedText(Localization.GetText(1794), 7f, new Vector2(512,100) + Offset, Color.White, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, false, true); 
				trophy.DrawRect = new Rectangle(857, 367, 26,22);
				if(Player.TrophyDiceCount < LeaderBoardEntryManager.DiceRequiredForNextTeir)
				{
					// The rank line appears only below the next tier's dice requirement and shows
					// NewRank + 1, so a stored rank of 4 reads as 5 and -1 reads as 0.
					TextFunctions.DrawJustifiedText(Localization.GetText(1859) + (NewRank + 1), 5f, new Vector2(512,450) + Offset, Color.White, 1, GameFont, pointspritebatch, false, true);
				}
			}
			else if(Game1.LevelFailed == true && PVP_GameManager.PlayerVulnerableDice > 0)
			{
				TextFunctions.DrawJustifiedText(Localization.GetText(1861), 7f, new Vector2(512,100) + Offset, Color.White, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, false, true);
				trophy.DrawRect = new Rectangle(884, 367, 26,22);
			}
			else
			{
				TextFunctions.DrawJustifiedText(Localization.GetText(1862), 7f, new Vector2(512,100) + Offset, Color.White, CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, false, true);
				trophy.DrawRect = new Rectangle(911, 367, 26,22);
			}
			
			trophy.Draw(pointspritebatch, SpriteSheet, new Vector2(512,270) + Offset, 6f, 0f, true);
			
			TextFunctions.DrawJustifiedText(Localization.GetText(1863), 4f, new Vector2(512,670) + Offset, Color.White, CharacterSelect.SlowerFlashingForSelect.fRed, GameFont, pointspritebatch, false, true);
		}
		
	}
}
