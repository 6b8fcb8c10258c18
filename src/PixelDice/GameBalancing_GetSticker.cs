using System;
using System.Collections.Generic;

namespace PixelDice
{
	class GameBalancing_GetSticker
	{
		//Listed By Teir Level.
		static internal List<int>[] IndexesByLevel;

		//Returns the NEW_STICKER Index Value. These no longer line up with Monster Indexes!
		static internal int GetStickerFromGumBallMachine(Dispensertype dispensertype, bool ForceSpecificTier = false, int SpecificTeirToBeRetrieved = -1)
		{
			// The tier lists are filled only on the first call. Monster data must already be
			// loaded by then, or the lists stay empty.
			bool SetupNeeded = false;

			if (IndexesByLevel == null)
			{
				//Initialize Lists Of Sticker Indexes by Level.
				IndexesByLevel = new List<int>[10];
				// Ten tiers. A StickerSetteir of 10 or more would index past the end.
				for (int i = 0; i < IndexesByLevel.Length; i++)
				{
					IndexesByLevel[i] = new List<int>();
				}
				SetupNeeded = true;
			}

			int NewStickerIndex = -1;

			// Loop through all indexes, get the highest sticker teir value.
			int MaxTier = 0;
			for (int i = 0; i < MonsterData.monstersdataobjects.Length; i++)
			{
				// This uses a strict less-than, so the index equal to
				// TotalNumberOfMonstersIncludingBosses is never listed. DNA picking, by contrast,
				// can roll that index.
				if (MonsterData.monstersdataobjects[i] != null && i < GameFlags.TotalNumberOfMonstersIncludingBosses)
				{
					if (MonsterData.monstersdataobjects[i].StickerSetteir > MaxTier)
					{
						MaxTier = MonsterData.monstersdataobjects[i].StickerSetteir;
					}

					if (MonsterData.monstersdataobjects[i].StickerSetteir > -1 & SetupNeeded == true)
					{

						IndexesByLevel[MonsterData.monstersdataobjects[i].StickerSetteir].Add(i);
					}
				}
			}

			//Step Two: Use an RNG to determine what Sticker Teir level this gum ball machine will produce.
			int Teir = 0;
			int RNG = 0;
			switch (dispensertype)
			{
				case Dispensertype.Red_0:
					// Red, out of 25: 1 gives tier 3, 2 give tier 2, 3 give tier 1, and 19 give
					// tier 0.
					RNG = Game1.Rnd.Next(0, 25);
					if (RNG == 0)
					{
						Teir = 3;
					}
					else if (RNG <= 2)
					{
						Teir = 2;
					}
					else if (RNG <= 5)
					{
						Teir = 1;
					}
					else
					{
						Teir = 0;
					}
				break;

				case Dispensertype.Bronze_1:
					// Bronze, out of 36: 10 give tier 0, 20 give tier 1, 3 give tier 2, 2 give
					// tier 3, and 1 gives tier 4.
					RNG = Game1.Rnd.Next(0, 36);
					if (RNG < 10)
					{
						Teir = 0;
					}
					else if (RNG < 30)
					{
						Teir = 1;
					}
					else if (RNG < 33)
					{
						Teir = 2;
					}
					else if (RNG < 35)
					{
						Teir = 3;
					}
					else
					{
						Teir = 4;
					}
				break;
				case Dispensertype.Silver_2:
					// Silver, Gold and Diamond all use the same out-of-50 split of 4/8/28/5/2/3.
					// Each shifts the tiers up by one.
					RNG = Game1.Rnd.Next(0, 50);
					if (RNG < 4)
					{
						Teir = 0;
					}
					else if (RNG < 12)
					{
						Teir = 1;
					}
					else if (RNG < 40)
					{
						Teir = 2;
					}
					else if (RNG < 45)
					{
						Teir = 3;
					}
					else if (RNG < 47)
					{
						Teir = 4;
					}
					else
					{
						Teir = 5;
					}
				break;
				case Dispensertype.Gold_3:
					RNG = Game1.Rnd.Next(0, 50);
					if (RNG < 4)
					{
						Teir = 1;
					}
					else if (RNG < 12)
					{
						Teir = 2;
					}
					else if (RNG < 40)
					{
						Teir = 3;
					}
					else if (RNG < 45)
					{
						Teir = 4;
					}
					else if (RNG < 47)
					{
						Teir = 5;
					}
					else
					{
						Teir = 6;
					}
					break;
				case Dispensertype.Diamond_4:
					RNG = Game1.Rnd.Next(0, 50);
					if (RNG < 4)
					{
						Teir = 2;
					}
					else if (RNG < 12)
					{
						Teir = 3;
					}
					else if (RNG < 40)
					{
						Teir = 4;
					}
					else if (RNG < 45)
					{
						Teir = 5;
					}
					else if (RNG < 47)
					{
						Teir = 6;
					}
					else
					{
						Teir = 7;
					}
				break;
				default: break;
			}

			// A forced tier skips the roll. It is still clamped by MaxTier below, but not from
			// below, so -1 would index out of range.
			if (ForceSpecificTier)
			{
				Teir = SpecificTeirToBeRetrieved;
			}

			// The clamp only protects against tiers above the highest one used. A tier in between
			// with no stickers gives an empty list, and then -1 is returned.
			Teir = Math.Min(Teir, MaxTier);//This insures that there is alwasy en entry at all sticker levels!


			//Step Three: Now look for the first sticker that has that sticker teir, and keep looping until we find one.
			int StickerIndex = Game1.Rnd.Next(0, IndexesByLevel[Teir].Count);
			bool FoundSticker = false;
			int Tries = 0;

			// Any valid start index finds an entry on the first pass. Only an empty list reaches
			// the retry counter, which gives up after 4 passes.
			while (FoundSticker == false)
			{
				for (int i = StickerIndex; i < IndexesByLevel[Teir].Count; i++)
				{
					if (FoundSticker == false)
					{
						NewStickerIndex = IndexesByLevel[Teir][i];
						FoundSticker = true;
					}
				}

				if (FoundSticker == false)
				{
					StickerIndex = 0;
					Tries++;
				}

				if (Tries > 3 & FoundSticker == false)
				{
					FoundSticker = true;
					NewStickerIndex = -1;
				}
			}

			return NewStickerIndex;
		}
	}
}
