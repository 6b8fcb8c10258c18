/*
 * Picks this week's five monster IDs and their rarity tiers from a given time, cycling through
 * seven fixed sets by counting whole weeks from a fixed anchor date, and records when the current
 * set ends. Results go into static fields read elsewhere, so SetMonsters must run before they are
 * read; until then both arrays are null.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using System;
namespace PixelDice.WeeklyMonsters
{
	internal class MonstersAvailableByID
	{
		/// <summary>
		/// Parallel to MonstersAvailableRarity: entry i of one pairs with entry i of the other.
		/// Every set uses rarities 0, 0, 1, 2, 3, so the first two IDs share the lowest tier.
		/// </summary>
		internal static int[] MonstersAvailable;
		internal static int[] MonstersAvailableRarity;
		/// <summary>
		/// Exclusive end of the week holding the given time; the week-finding loop stops at the
		/// first value greater than that time.
		/// </summary>
		internal static DateTime TimeThisSetWillEnd;
		internal static void SetMonsters(Player localplayer, DateTime timenow)
		{
			DateTime dateTime = timenow;
			// A year below 2000, such as 14, gets 2000 added and becomes 2014 before it is
			// compared with the anchor.
			if (dateTime.Year < 2000)
			{
				dateTime = dateTime.AddYears(2000);
			}
			DateTime anchorDate = new DateTime(2014, 7, 31);
			MonstersAvailableByID.TimeThisSetWillEnd = default(DateTime);
			MonstersAvailableByID.TimeThisSetWillEnd = anchorDate;
			bool weekFound = false;
			// Any time before the anchor, or within its first seven days, leaves weekIndex at 0
			// and sets the end to the anchor plus seven days.
			int weekIndex = 0;
			// Steps forward a week at a time from the anchor date until the end of the week
			// holding dateTime. The loop runs at least once, so TimeThisSetWillEnd is always after
			// dateTime. Example: a time eight days after the anchor ends the loop at anchor plus
			// 14 days with weekIndex = 1.
			while (!weekFound)
			{
				MonstersAvailableByID.TimeThisSetWillEnd = MonstersAvailableByID.TimeThisSetWillEnd.AddDays(7.0);
				if (dateTime < MonstersAvailableByID.TimeThisSetWillEnd)
				{
					weekFound = true;
				}
				else
				{
					weekIndex++;
				}
			}
			// Wraps the week count into the seven sets, so they repeat every seven weeks:
			// weekIndex 9 gives set 2.
			weekIndex %= 7;
			switch (weekIndex)
			{
			case 0:
				MonstersAvailableByID.MonstersAvailable = new int[]
				{
					233,
					255,
					257,
					260,
					259
				};
				MonstersAvailableByID.MonstersAvailableRarity = new int[]
				{
					0,
					0,
					1,
					2,
					3
				};
				break;
			case 1:
				MonstersAvailableByID.MonstersAvailable = new int[]
				{
					252,
					267,
					254,
					263,
					265
				};
				MonstersAvailableByID.MonstersAvailableRarity = new int[]
				{
					0,
					0,
					1,
					2,
					3
				};
				break;
			case 2:
				MonstersAvailableByID.MonstersAvailable = new int[]
				{
					249,
					272,
					156,
					271,
					274
				};
				MonstersAvailableByID.MonstersAvailableRarity = new int[]
				{
					0,
					0,
					1,
					2,
					3
				};
				break;
			case 3:
				MonstersAvailableByID.MonstersAvailable = new int[]
				{
					171,
					278,
					277,
					160,
					270
				};
				MonstersAvailableByID.MonstersAvailableRarity = new int[]
				{
					0,
					0,
					1,
					2,
					3
				};
				break;
			case 4:
				MonstersAvailableByID.MonstersAvailable = new int[]
				{
					167,
					262,
					253,
					268,
					279
				};
				MonstersAvailableByID.MonstersAvailableRarity = new int[]
				{
					0,
					0,
					1,
					2,
					3
				};
				break;
			case 5:
				MonstersAvailableByID.MonstersAvailable = new int[]
				{
					149,
					273,
					276,
					151,
					264
				};
				MonstersAvailableByID.MonstersAvailableRarity = new int[]
				{
					0,
					0,
					1,
					2,
					3
				};
				break;
			case 6:
				MonstersAvailableByID.MonstersAvailable = new int[]
				{
					261,
					269,
					146,
					275,
					266
				};
				MonstersAvailableByID.MonstersAvailableRarity = new int[]
				{
					0,
					0,
					1,
					2,
					3
				};
				break;
			// Never reached once weekIndex has been wrapped to 0..6; it repeats set 0.
			default:
				MonstersAvailableByID.MonstersAvailable = new int[]
				{
					233,
					255,
					257,
					260,
					259
				};
				MonstersAvailableByID.MonstersAvailableRarity = new int[]
				{
					0,
					0,
					1,
					2,
					3
				};
				break;
			}
		}
	}
}
