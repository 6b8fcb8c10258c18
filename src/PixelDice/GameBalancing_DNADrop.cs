/*
 * Draws random monster indexes until one qualifies for a DNA drop, then returns it. A pick needs
 * data, no zero in its level list and no boss flag, plus a seen-or-captured value of at least -1.
 * After enough counted tries, a non-boss pick with Rarity 0 is accepted instead, and later any
 * non-boss pick that has levels.
 */
using System;

namespace PixelDice
{
	class GameBalancing_DNADrop
	{

		static internal int GetRandomDNA(Player localplayer, bool FindMonsterForQuest)
		{
			int TriesUntilPickingRareShardInsteadOfDNAForQuests = 30; // THIS NEEDS TO BE LOW, OR ES HARDER TO GET DNA FOR MONSTERS COMMON MONSTERS THAT YOU COULD GET EARLY ON!
			int TriesUntilPickingRareShardInsteadOfDNAFOrRandom = 100;

			// Quest mode raises both thresholds to 200 and 300, so the seen-or-captured rule stays
			// the only way in for longer.
			if (FindMonsterForQuest)
			{
				TriesUntilPickingRareShardInsteadOfDNAForQuests = 200;
				TriesUntilPickingRareShardInsteadOfDNAFOrRandom = 300;
			}

			int G = -1;
			int Tries = 0;

			while (G == -1)
			{
				// Next excludes its upper bound, so the +1 makes the last index reachable: with a
				// total of 150, picks run from 0 to 150.
				int SelectedMonster = Game1.Rnd.Next(0, GameFlags.TotalNumberOfMonstersIncludingBosses + 1);

				bool MonsterFoundInLevel = true;

				//DECODE WHAT NUMBER MONSTER IT IS!!!
				if (MonsterData.monstersdataobjects[SelectedMonster] != null)
				{
					if (MonsterData.monstersdataobjects[SelectedMonster].LevelsFoundIn != null)
					{
						for (int I = 0; I < MonsterData.monstersdataobjects[SelectedMonster].LevelsFoundIn.Length; I++)
						{
							if (MonsterData.monstersdataobjects[SelectedMonster] != null & SelectedMonster <= GameFlags.TotalNumberOfMonstersIncludingBosses)
							{

								if (MonsterData.monstersdataobjects[SelectedMonster].LevelsFoundIn[I] == 0)
								{
									// Any zero entry rejects the pick; a null list leaves it
									// accepted here, but it then fails both fallback rules below.
									MonsterFoundInLevel = false;
								}
							}
						}
					}
				}
				else
				{
					MonsterFoundInLevel = false;
				}
				//DECODE WHAT NUMBER MONSTER IT IS!!!


				if (MonsterFoundInLevel)
				{
					//DNA for undiscovered Monsters!
					if (SelectedMonster < localplayer.MonstersSeenOrCaptured.Length)
					{
						if (localplayer.MonstersSeenOrCaptured[SelectedMonster] >= -1 && !MonsterData.monstersdataobjects[SelectedMonster].IsBoss)
						{
							if (FindMonsterForQuest && SelectedMonster > -1 && (SelectedMonster < MonsterData.monstersdataobjects.Length - 1) && MonsterData.monstersdataobjects[SelectedMonster].LevelsFoundIn != null && MonsterData.monstersdataobjects[SelectedMonster].LevelsFoundIn.Length > 0)
							{
								G = SelectedMonster;
							}
							else
							{
								G = SelectedMonster;

							}
						}
					}
					//DNA for undiscovered Monsters!

					// Pick rare crystals too instead.
					Tries++;
					// Only picks that passed the level check are counted, so rejected draws never
					// move the loop toward these fallbacks.
					if (Tries > TriesUntilPickingRareShardInsteadOfDNAForQuests && MonsterData.monstersdataobjects[SelectedMonster].LevelsFoundIn != null && MonsterData.monstersdataobjects[SelectedMonster].LevelsFoundIn.Length > 0
						&& !MonsterData.monstersdataobjects[SelectedMonster].IsBoss && MonsterData.monstersdataobjects[SelectedMonster].Rarity == 0)
					{
						G = SelectedMonster;
					}

					if (Tries > TriesUntilPickingRareShardInsteadOfDNAFOrRandom && MonsterData.monstersdataobjects[SelectedMonster].LevelsFoundIn != null && MonsterData.monstersdataobjects[SelectedMonster].LevelsFoundIn.Length > 0
						&& !MonsterData.monstersdataobjects[SelectedMonster].IsBoss)
					{ //No Ultras for Random monsters.
						G = SelectedMonster;
					}
				}
			}
			return G;
		}
	}
}
