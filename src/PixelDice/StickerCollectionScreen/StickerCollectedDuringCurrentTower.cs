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

		/// <summary>
		/// Replaces the list. The roll is 0 to 99, and the two thresholds are cumulative. Tier 0
		/// gives 3 stickers on rolls 0 to 20 and 2 on rolls 21 to 60. Tiers 6 and up can give 3
		/// only on a roll of 0.
		/// </summary>
		internal static void GivePlayerStickersFromRedemtion(int TierRedeemed)
		{
			StickerIDs_CollectedInLastTower = new List<int>();
			int num = 1;
			int num2 = Game1.Rnd.Next(0, 100);
			int num3 = -1;
			int num4 = -1;
			if (TierRedeemed == 0)
			{
				num4 = 20;
				num3 = 60;
			}
			else if (TierRedeemed == 1)
			{
				num4 = 20;
				num3 = 50;
			}
			else if (TierRedeemed == 2)
			{
				num4 = 15;
				num3 = 40;
			}
			else if (TierRedeemed == 3)
			{
				num4 = 10;
				num3 = 30;
			}
			else if (TierRedeemed == 4)
			{
				num4 = 5;
				num3 = 20;
			}
			else if (TierRedeemed == 5)
			{
				num4 = 1;
				num3 = 15;
			}
			else
			{
				num4 = 0;
				num3 = 5;
			}
			if (num2 <= num4)
			{
				num = 3;
			}
			else if (num2 <= num3)
			{
				num = 2;
			}
			for (int i = 0; i < num; i++)
			{
				// Stickers are drawn from the tier above the one redeemed.
				int stickerFromGumBallMachine = GameBalancing_GetSticker.GetStickerFromGumBallMachine(Dispensertype.Bronze_1, true, TierRedeemed + 1);
				StickerIDs_CollectedInLastTower.Add(stickerFromGumBallMachine);
			}
		}
	}
}
