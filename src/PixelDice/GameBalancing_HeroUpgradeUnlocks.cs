/*
 * Looks up a number from hand-written tables, keyed by hero type, one of three slot kinds and an
 * item level. Slot 0 lists levels 0 to 3, slot 1 lists levels 0 to 7 and slot 2 lists levels 0 to
 * 16. Within every table the values rise with the level once past any leading -1 entries. Any hero
 * type, slot or level outside the tables returns -1.
 */
namespace PixelDice
{
	class GameBalancing_HeroUpgradeUnlocks
	{

		/// <summary>
		/// The four hero blocks are separate ifs, but only the block matching hero.herotype sets
		/// the result, so at most one table is read per call.
		/// </summary>
		public static int GetUpgradeUnlockLevelsForHeroes(Hero hero, int ItemLevelToQuery, int PrimaryDiceSlot_ActiveMonsterSlot_BackUpMonsterSlot)
		{
			// Stays -1 when nothing matches, which is also the value every table gives for level
			// 0.
			int QueriedResut = -1;

			if ((int)hero.herotype == (int)HeroType.Colosso)
			{
				// Slot 0 uses plain ifs rather than an else-if chain; the levels are distinct, so
				// only one can match.
				if (PrimaryDiceSlot_ActiveMonsterSlot_BackUpMonsterSlot == 0)
				{
					if (ItemLevelToQuery == 0)
					{ QueriedResut = -1; }
					if (ItemLevelToQuery == 1)
					{ QueriedResut = -1; }
					if (ItemLevelToQuery == 2)
					{ QueriedResut = 4; }
					if (ItemLevelToQuery == 3)
					{ QueriedResut = 25; }
				}
				else if (PrimaryDiceSlot_ActiveMonsterSlot_BackUpMonsterSlot == 1)
				{
					// Colosso slot 1: levels 1 to 7 give 8 up to 500.
					if (ItemLevelToQuery == 0)
					{ QueriedResut = -1; }
					else if (ItemLevelToQuery == 1) { QueriedResut = 8; }
					else if (ItemLevelToQuery == 2) { QueriedResut = 20; }
					else if (ItemLevelToQuery == 3) { QueriedResut = 40; }
					else if (ItemLevelToQuery == 4) { QueriedResut = 75; }
					else if (ItemLevelToQuery == 5) { QueriedResut = 100; }
					else if (ItemLevelToQuery == 6) { QueriedResut = 200; }
					else if (ItemLevelToQuery == 7) { QueriedResut = 500; }
				}
				else if (PrimaryDiceSlot_ActiveMonsterSlot_BackUpMonsterSlot == 2)
				{
					// Colosso slot 2 starts at level 3 with 2; levels 0 to 2 return -1 and level
					// 16 gives 999.
					if (ItemLevelToQuery == 0)
					{ QueriedResut = -1; }
					else if (ItemLevelToQuery == 1) { QueriedResut = -1; }
					else if (ItemLevelToQuery == 2) { QueriedResut = -1; }
					else if (ItemLevelToQuery == 3) { QueriedResut = 2; }
					else if (ItemLevelToQuery == 4) { QueriedResut = 5; }
					else if (ItemLevelToQuery == 5) { QueriedResut = 8; }
					else if (ItemLevelToQuery == 6) { QueriedResut = 15; }
					else if (ItemLevelToQuery == 7) { QueriedResut = 30; }

					else if (ItemLevelToQuery == 8) { QueriedResut = 99; }
					else if (ItemLevelToQuery == 9) { QueriedResut = 150; }
					else if (ItemLevelToQuery == 10) { QueriedResut = 250; }
					else if (ItemLevelToQuery == 11) { QueriedResut = 350; }
					else if (ItemLevelToQuery == 12) { QueriedResut = 500; }
					else if (ItemLevelToQuery == 13) { QueriedResut = 600; }
					else if (ItemLevelToQuery == 14) { QueriedResut = 700; }
					else if (ItemLevelToQuery == 15) { QueriedResut = 850; }

					else if (ItemLevelToQuery == 16) { QueriedResut = 999; }
				}
			}
			// WIZARD
			if (hero.herotype == HeroType.Wizard)
			{
				// Wizard slot 0 already gives 5 at level 1, where Colosso's gives -1.
				if (PrimaryDiceSlot_ActiveMonsterSlot_BackUpMonsterSlot == 0)
				{
					if (ItemLevelToQuery == 0)
					{ QueriedResut = -1; }
					if (ItemLevelToQuery == 1)
					{ QueriedResut = 5; }
					if (ItemLevelToQuery == 2)
					{ QueriedResut = 8; }
					if (ItemLevelToQuery == 3)
					{ QueriedResut = 48; }
				}
				else if (PrimaryDiceSlot_ActiveMonsterSlot_BackUpMonsterSlot == 1)
				{
					// Wizard slot 1 runs from 6 to 490 over levels 1 to 7.
					if (ItemLevelToQuery == 0)
					{ QueriedResut = -1; }
					else if (ItemLevelToQuery == 1) { QueriedResut = 6; }
					else if (ItemLevelToQuery == 2) { QueriedResut = 16; }
					else if (ItemLevelToQuery == 3) { QueriedResut = 38; }
					else if (ItemLevelToQuery == 4) { QueriedResut = 71; }
					else if (ItemLevelToQuery == 5) { QueriedResut = 106; }
					else if (ItemLevelToQuery == 6) { QueriedResut = 212; }
					else if (ItemLevelToQuery == 7) { QueriedResut = 490; }
				}
				else if (PrimaryDiceSlot_ActiveMonsterSlot_BackUpMonsterSlot == 2)
				{
					// Wizard slot 2 gives values from level 2 on, one level earlier than Colosso,
					// and ends at 980.
					if (ItemLevelToQuery == 0)
					{ QueriedResut = -1; }
					else if (ItemLevelToQuery == 1) { QueriedResut = -1; }
					else if (ItemLevelToQuery == 2) { QueriedResut = 3; }
					else if (ItemLevelToQuery == 3) { QueriedResut = 6; }
					else if (ItemLevelToQuery == 4) { QueriedResut = 10; }
					else if (ItemLevelToQuery == 5) { QueriedResut = 14; }
					else if (ItemLevelToQuery == 6) { QueriedResut = 22; }
					else if (ItemLevelToQuery == 7) { QueriedResut = 44; }

					else if (ItemLevelToQuery == 8) { QueriedResut = 68; }
					else if (ItemLevelToQuery == 9) { QueriedResut = 102; }
					else if (ItemLevelToQuery == 10) { QueriedResut = 156; }
					else if (ItemLevelToQuery == 11) { QueriedResut = 256; }
					else if (ItemLevelToQuery == 12) { QueriedResut = 365; }
					else if (ItemLevelToQuery == 13) { QueriedResut = 512; }
					else if (ItemLevelToQuery == 14) { QueriedResut = 700; }
					else if (ItemLevelToQuery == 15) { QueriedResut = 848; }

					else if (ItemLevelToQuery == 16) { QueriedResut = 980; }
				}
			}

			// HUNTER
			if (hero.herotype == HeroType.Hunter)
			{
				// Hunter slot 0 has Colosso's layout: -1 for levels 0 and 1.
				if (PrimaryDiceSlot_ActiveMonsterSlot_BackUpMonsterSlot == 0)
				{
					if (ItemLevelToQuery == 0)
					{ QueriedResut = -1; }
					if (ItemLevelToQuery == 1)
					{ QueriedResut = -1; }
					if (ItemLevelToQuery == 2)
					{ QueriedResut = 13; }
					if (ItemLevelToQuery == 3)
					{ QueriedResut = 48; }
				}
				else if (PrimaryDiceSlot_ActiveMonsterSlot_BackUpMonsterSlot == 1)
				{
					// Hunter slot 1 runs from 10 to 482 over levels 1 to 7.
					if (ItemLevelToQuery == 0)
					{ QueriedResut = -1; }
					else if (ItemLevelToQuery == 1) { QueriedResut = 10; }
					else if (ItemLevelToQuery == 2) { QueriedResut = 22; }
					else if (ItemLevelToQuery == 3) { QueriedResut = 42; }
					else if (ItemLevelToQuery == 4) { QueriedResut = 77; }
					else if (ItemLevelToQuery == 5) { QueriedResut = 102; }
					else if (ItemLevelToQuery == 6) { QueriedResut = 216; }
					else if (ItemLevelToQuery == 7) { QueriedResut = 482; }
				}
				else if (PrimaryDiceSlot_ActiveMonsterSlot_BackUpMonsterSlot == 2)
				{
					// Hunter slot 2 starts at 4 for level 2 and ends at 970.
					if (ItemLevelToQuery == 0)
					{ QueriedResut = -1; }
					else if (ItemLevelToQuery == 1) { QueriedResut = -1; }
					else if (ItemLevelToQuery == 2) { QueriedResut = 4; }
					else if (ItemLevelToQuery == 3) { QueriedResut = 8; }
					else if (ItemLevelToQuery == 4) { QueriedResut = 15; }
					else if (ItemLevelToQuery == 5) { QueriedResut = 25; }
					else if (ItemLevelToQuery == 6) { QueriedResut = 50; }
					else if (ItemLevelToQuery == 7) { QueriedResut = 99; }

					else if (ItemLevelToQuery == 8) { QueriedResut = 101; }
					else if (ItemLevelToQuery == 9) { QueriedResut = 150; }
					else if (ItemLevelToQuery == 10) { QueriedResut = 200; }
					else if (ItemLevelToQuery == 11) { QueriedResut = 256; }
					else if (ItemLevelToQuery == 12) { QueriedResut = 358; }
					else if (ItemLevelToQuery == 13) { QueriedResut = 508; }
					else if (ItemLevelToQuery == 14) { QueriedResut = 710; }
					else if (ItemLevelToQuery == 15) { QueriedResut = 846; }

					else if (ItemLevelToQuery == 16) { QueriedResut = 970; }
				}
			}

			// NINJA
			if (hero.herotype == HeroType.Ninja)
			{
				// Ninja slot 0 gives 7 from level 1, like Wizard's.
				if (PrimaryDiceSlot_ActiveMonsterSlot_BackUpMonsterSlot == 0)
				{
					if (ItemLevelToQuery == 0)
					{ QueriedResut = -1; }
					if (ItemLevelToQuery == 1)
					{ QueriedResut = 7; }
					if (ItemLevelToQuery == 2)
					{ QueriedResut = 15; }
					if (ItemLevelToQuery == 3)
					{ QueriedResut = 42; }
				}
				else if (PrimaryDiceSlot_ActiveMonsterSlot_BackUpMonsterSlot == 1)
				{
					// Ninja slot 1 runs from 14 to 450 over levels 1 to 7.
					if (ItemLevelToQuery == 0)
					{ QueriedResut = -1; }
					else if (ItemLevelToQuery == 1) { QueriedResut = 14; }
					else if (ItemLevelToQuery == 2) { QueriedResut = 33; }
					else if (ItemLevelToQuery == 3) { QueriedResut = 50; }
					else if (ItemLevelToQuery == 4) { QueriedResut = 83; }
					else if (ItemLevelToQuery == 5) { QueriedResut = 120; }
					else if (ItemLevelToQuery == 6) { QueriedResut = 226; }
					else if (ItemLevelToQuery == 7) { QueriedResut = 450; }
				}
				else if (PrimaryDiceSlot_ActiveMonsterSlot_BackUpMonsterSlot == 2)
				{
					// Ninja slot 2 starts at 6 for level 2 and ends at 920.
					if (ItemLevelToQuery == 0)
					{ QueriedResut = -1; }
					else if (ItemLevelToQuery == 1) { QueriedResut = -1; }
					else if (ItemLevelToQuery == 2) { QueriedResut = 6; }
					else if (ItemLevelToQuery == 3) { QueriedResut = 12; }
					else if (ItemLevelToQuery == 4) { QueriedResut = 18; }
					else if (ItemLevelToQuery == 5) { QueriedResut = 23; }
					else if (ItemLevelToQuery == 6) { QueriedResut = 36; }
					else if (ItemLevelToQuery == 7) { QueriedResut = 68; }

					else if (ItemLevelToQuery == 8) { QueriedResut = 82; }
					else if (ItemLevelToQuery == 9) { QueriedResut = 112; }
					else if (ItemLevelToQuery == 10) { QueriedResut = 165; }
					else if (ItemLevelToQuery == 11) { QueriedResut = 278; }
					else if (ItemLevelToQuery == 12) { QueriedResut = 382; }
					else if (ItemLevelToQuery == 13) { QueriedResut = 538; }
					else if (ItemLevelToQuery == 14) { QueriedResut = 725; }
					else if (ItemLevelToQuery == 15) { QueriedResut = 860; }

					else if (ItemLevelToQuery == 16) { QueriedResut = 920; }
				}
			}


			// For example, a Hunter with slot 2 and level 8 gives 101, while the same call with
			// level 17 or slot 3 gives -1.
			return QueriedResut;
		}
		

	}
}
