/*
 * Works out what freeing a monster drops. Shards scale from its capture dice, and each unlocked
 * die past the first gets one random roll. Coins come from its level, and small fallback rolls
 * fill any shard, coin or phoenix count left at zero.
 */
namespace PixelDice
{
	class GameBalancing_FreeEnemy_ItemDrop
	{

		static internal void GetDropCounts(Monster monsterbeingFreed, out int ShardCount, out int UncutDiceCount, out int CoinsCount, out int PhoenixUpCount)
		{
			ShardCount = 0;
			UncutDiceCount = 0;
			CoinsCount = 0;
			PhoenixUpCount = 0;

			// Give player shards based on how hard they are to capture. Normally half the dice count +2. So more Dice, more shards.
			if (monsterbeingFreed.battledata.CaptureDice > 2)
			{
				int DiceValue = monsterbeingFreed.battledata.CaptureDice - 2;

				if (DiceValue < 1)
				{
					DiceValue = 1;
				}
				else if (DiceValue >= 10)
				{
					if (DiceValue < 30)
					{ DiceValue = DiceValue - (DiceValue / 8); }
					else if (DiceValue >= 30 & DiceValue < 50)
					{ DiceValue = DiceValue - (DiceValue / 6); }
					else if (DiceValue >= 50)
					{ DiceValue = DiceValue - (DiceValue / 3); }
				}

				// The upper bound is exclusive: 22 capture dice give a value of 20, cut to 18, so
				// shards land in 10 to 17, while 3 capture dice give 0.
				ShardCount = Game1.Rnd.Next((monsterbeingFreed.battledata.CaptureDice - 2) / 2, DiceValue);
			}

			//Give Player Uncut Dice Based on ranking.
			if (monsterbeingFreed.battledata.NumberOfUnlockedDice > 0)
			{
				// The loop starts at 1, so a monster with N unlocked dice gets N-1 rolls.
				for (int i = 1; i < monsterbeingFreed.battledata.NumberOfUnlockedDice; i++)
				{
					//Uncut Dice Chance.
					int ReverseChance = Game1.Rnd.Next(0, 50);
					// Out of 50: 0 gives an uncut die, 1 to 4 a phoenix, 5 to 14 a shard, and the
					// rest give coins.
					if (ReverseChance == 0)
					{ UncutDiceCount += 1; }
					else if (ReverseChance >= 0 && ReverseChance < 5)
					{ PhoenixUpCount += 1; }
					else if (ReverseChance >= 5 && ReverseChance < 15)
					{ ShardCount += 1; }
					else
					{
						CoinsCount += Game1.Rnd.Next(5, 200);
					}
				}
			}

			CoinsCount += (monsterbeingFreed.battledata.CurrentXPLevel * 15);

			if (CoinsCount == 0)
			{
				CoinsCount = Game1.Rnd.Next(0, 50);
			}

			if (ShardCount == 0)
			{
				// Fallback odds out of 20: 1 result gives two shards, 5 give one, and the rest
				// give none.
				ShardCount = Game1.Rnd.Next(0, 20);

				if (ShardCount == 0)
				{ ShardCount = 2; }
				else if (ShardCount < 6)
				{ ShardCount = 1; }
				else
				{ ShardCount = 0; }
			}

			if (PhoenixUpCount == 0)
			{
				PhoenixUpCount = Game1.Rnd.Next(0, 50);

				if (PhoenixUpCount == 0)
				{ PhoenixUpCount = 2; }
				else if (PhoenixUpCount < 4)
				{ PhoenixUpCount = 1; }
				else
				{ PhoenixUpCount = 0; }
			}

		}
	}
}
