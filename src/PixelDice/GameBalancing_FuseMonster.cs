/*
 * Applies a fusion to a player monster. Fusing the monster's own unevolved form raises its rank,
 * up to a cap of 4. Any other fusion, or one at the cap, becomes an XP gain built from element
 * match and rarity, which is fed into a new XP bar.
 */
using System;

namespace PixelDice
{

	class GameBalancing_FuseMonster
	{
		static float XPPerMonsterAbsorbed = 30;
		static float AdditionalMultiplierPerLevelOfRarity = 0.3f;
		static float MultiplierForMathingSameElement = 1.2f;

		static internal bool SetFuaionXPBoost_DidThisMonsterJustRankUp(Monster PlayerMonster, int FusionID, out int XPGained)
		{
			XPGained = 0;
			bool DidRankUp = false;
			bool MaxRankAlready = false;

			if (FusionID == GameFlags.TryToGetUnevolveMonsterIndex(PlayerMonster.TemplateCharacterArrayIndexID))
			{
				DidRankUp = true;

				PlayerMonster.Rank_WorstZero_S5++;

				// A rank past 4 is pulled back to 4 and counts as no rank-up, so that fusion falls
				// through to XP.
				if (PlayerMonster.Rank_WorstZero_S5 > 4)
				{
					DidRankUp = false;
					PlayerMonster.Rank_WorstZero_S5 = 4;
					MaxRankAlready = true;
				}
				else
				{
					Player.Stat_NumberOfTimesSameMonsterEnhanced += 1;
				}

				PlayerMonster.Rank_WorstZero_S5 = Math.Min(PlayerMonster.Rank_WorstZero_S5, 4);
			}

			if (!DidRankUp)
			{
				float LevelUpBy_HERE = 1;

				if (PlayerMonster.battledata.ElementType == MonsterData.monstersdataobjects[FusionID].element)
				{
					LevelUpBy_HERE += MultiplierForMathingSameElement;
				}

				// The multiplier is 1, plus 1.2 for a matching element, plus 0.3 per rarity step
				// above 1: same element and rarity 3 give 2.8, which is 84 XP plus the bar's
				// pending amount.
				LevelUpBy_HERE += AdditionalMultiplierPerLevelOfRarity * (MonsterData.monstersdataobjects[FusionID].Rarity - 1);

				//Setup XP Gained
				XPGained = (int)(LevelUpBy_HERE * XPPerMonsterAbsorbed + PlayerMonster.battledata.xpbar.ValueForXpToGoUpBy);

				// The bar restarts from the current progress and level, and the level it computes
				// becomes LevelUpBy.
				PlayerMonster.battledata.xpbar.CreateNewXPBar(PlayerMonster.battledata.CurrentXPProgressInToThisLevel, LevelUpBy_HERE * XPPerMonsterAbsorbed + PlayerMonster.battledata.xpbar.ValueForXpToGoUpBy, PlayerMonster.battledata.xpbar.vLocation, PlayerMonster.battledata.CurrentXPLevel, 1.5f);
				PlayerMonster.battledata.LevelUpBy = PlayerMonster.battledata.xpbar.GetNewMonsterLevel();
			}

			return DidRankUp;
		}

		static internal int GetNewMonsterLevel(Monster PlayerMonster, int FusionID)
		{
			int LevelToReturn = 0;
			float LevelUpBy_HERE = 1;

			if (PlayerMonster.battledata.ElementType == MonsterData.monstersdataobjects[FusionID].element)
			{
				LevelUpBy_HERE += MultiplierForMathingSameElement;
			}

			LevelUpBy_HERE += AdditionalMultiplierPerLevelOfRarity * (MonsterData.monstersdataobjects[FusionID].Rarity - 1);

			return LevelToReturn;
		}

	}
}
