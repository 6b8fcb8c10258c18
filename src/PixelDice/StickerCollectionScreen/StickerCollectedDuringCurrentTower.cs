/*
 * Keeps one shared static list of sticker IDs earned in the current run. The list is filled either
 * one ID at a time or by a random redemption draw that replaces it. The field starts out null, so
 * ResetList or GivePlayerStickersFromRedemtion must run before AddMonsterID.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.StickerCollectionScreen
{
	internal class StickerCollectedDuringCurrentTower
	{
		internal static List<int> StickerIDs_CollectedInLastTower;

		internal static void ResetList()
		{
			StickerIDs_CollectedInLastTower = new List<int>();
		}

		internal static void AddMonsterID(int ID)
		{
			StickerIDs_CollectedInLastTower.Add(ID);
		}

		internal static void GivePlayerStickersFromRedemtion(int TierRedeemed)
		{
			// The list is replaced rather than appended to, so a redemption discards any IDs
			// already in it.
			StickerIDs_CollectedInLastTower = new List<int>();
			int stickerCount = 1;
			// The roll is 0 to 99 and compared with <=. For tier 0, rolls 0–20 (21%) give three
			// stickers and rolls 21–60 give two. Tiers above 5 or below 0 still give three on a
			// roll of exactly 0.
			int roll = Game1.Rnd.Next(0, 100);
			int twoStickerThreshold = -1;
			int threeStickerThreshold = -1;
			if (TierRedeemed == 0)
			{
				threeStickerThreshold = 20;
				twoStickerThreshold = 60;
			}
			else if (TierRedeemed == 1)
			{
				threeStickerThreshold = 20;
				twoStickerThreshold = 50;
			}
			else if (TierRedeemed == 2)
			{
				threeStickerThreshold = 15;
				twoStickerThreshold = 40;
			}
			else if (TierRedeemed == 3)
			{
				threeStickerThreshold = 10;
				twoStickerThreshold = 30;
			}
			else if (TierRedeemed == 4)
			{
				threeStickerThreshold = 5;
				twoStickerThreshold = 20;
			}
			else if (TierRedeemed == 5)
			{
				threeStickerThreshold = 1;
				twoStickerThreshold = 15;
			}
			else
			{
				threeStickerThreshold = 0;
				twoStickerThreshold = 5;
			}
			if (roll <= threeStickerThreshold)
			{
				stickerCount = 3;
			}
			else if (roll <= twoStickerThreshold)
			{
				stickerCount = 2;
			}
			for (int i = 0; i < stickerCount; i++)
			{
				// Each draw uses the Bronze_1 dispenser at tier TierRedeemed + 1.
				int stickerFromGumBallMachine = GameBalancing_GetSticker.GetStickerFromGumBallMachine(Dispensertype.Bronze_1, true, TierRedeemed + 1);
				StickerIDs_CollectedInLastTower.Add(stickerFromGumBallMachine);
			}
		}
	}
}
