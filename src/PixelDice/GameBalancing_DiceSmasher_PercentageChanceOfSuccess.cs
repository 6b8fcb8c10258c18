/*
 * Turns a count of dice to smash into reward odds and shard counts, and into display strings. One
 * method scales everything linearly from the count. Another reads a fixed table for 2 to 10 dice
 * and gives defaults for any other count. The string builder calls that table and formats its
 * results with localized text.
 */
using System;

namespace PixelDice
{
	class GameBalancing_DiceSmasher_PercentageChanceOfSuccess
	{
		static internal void GetPercentageChanceFromSmashV2(out int NumberOfShards, out int PercentChanceOfUltra,
			out float PercentChanceOfRare, int NumberOfDiceToSmash, out int RareMinumum, out int UltraMinimum, out int FactorialOnOneHundredPercent)
		{
			RareMinumum = 0;
			UltraMinimum = 0;

			// Everything here is linear in the dice count except the two minimums and the fixed 2:
			// 6 dice give 12 shards, 6 percent ultra, 15 percent rare, a rare minimum of 1 and an
			// ultra minimum of 0.
			NumberOfShards = NumberOfDiceToSmash * 2;
			PercentChanceOfUltra = NumberOfDiceToSmash; // out of 100%
			PercentChanceOfRare = NumberOfDiceToSmash * 2.5f; // out of 100%

			// The rare minimum steps up: 0 below 5 dice, 1 for 5 to 7, and 2 from 8 up.
			if (NumberOfDiceToSmash >= 8)
			{
				RareMinumum = 2;
			}
			else if (NumberOfDiceToSmash >= 5)
			{
				RareMinumum = 1;
			}

			if (NumberOfDiceToSmash >= 10)
			{
				UltraMinimum = 1;
			}

			FactorialOnOneHundredPercent = 2;

		}


		public static void GetPercentage(out int PercentChance, out int NumberOfUltraRareShards,
			out int LowShardRND, out int HighShardRND,
			int NumberOfDiceToSmash, out int RareShardOrUltraRareMinimum)
		{
			// These defaults are what any count outside 2 to 10 gets, including 0, 1 and anything
			// above 10; they match the table's pattern taken down to one die.
			PercentChance = 4;
			NumberOfUltraRareShards = 1;
			LowShardRND = 2;
			HighShardRND = 4;
			RareShardOrUltraRareMinimum = 1;

			// Each branch follows one pattern: the chance is 4 per die and the shard range runs
			// from dice+1 to dice+3, so 7 dice give 28 percent and a range of 8 to 10.
			if (NumberOfDiceToSmash == 2)
			{
				PercentChance = 8;
				LowShardRND = 3;
				HighShardRND = 5;
				RareShardOrUltraRareMinimum = 1;
				return;
			}
			if (NumberOfDiceToSmash == 3)
			{
				PercentChance = 12;
				LowShardRND = 4;
				HighShardRND = 6;
				RareShardOrUltraRareMinimum = 2;
				return;
			}
			if (NumberOfDiceToSmash == 4)
			{
				PercentChance = 16;
				NumberOfUltraRareShards = 2;
				LowShardRND = 5;
				HighShardRND = 7;
				RareShardOrUltraRareMinimum = 2;
				return;
			}
			if (NumberOfDiceToSmash == 5)
			{
				PercentChance = 20;
				NumberOfUltraRareShards = 2;
				LowShardRND = 6;
				HighShardRND = 8;
				RareShardOrUltraRareMinimum = 3;
				return;
			}
			if (NumberOfDiceToSmash == 6)
			{
				PercentChance = 24;
				NumberOfUltraRareShards = 2;
				LowShardRND = 7;
				HighShardRND = 9;
				RareShardOrUltraRareMinimum = 3;
				return;
			}
			if (NumberOfDiceToSmash == 7)
			{
				PercentChance = 28;
				NumberOfUltraRareShards = 3;
				LowShardRND = 8;
				HighShardRND = 10;
				RareShardOrUltraRareMinimum = 3;
				return;
			}
			if (NumberOfDiceToSmash == 8)
			{
				PercentChance = 32;
				NumberOfUltraRareShards = 3;
				LowShardRND = 9;
				HighShardRND = 11;
				RareShardOrUltraRareMinimum = 4;
				return;
			}
			if (NumberOfDiceToSmash == 9)
			{
				PercentChance = 36;
				NumberOfUltraRareShards = 4;
				LowShardRND = 10;
				HighShardRND = 12;
				RareShardOrUltraRareMinimum = 4;
				return;
			}
			if (NumberOfDiceToSmash == 10)
			{
				PercentChance = 40;
				NumberOfUltraRareShards = 5;
				RareShardOrUltraRareMinimum = 5;
				LowShardRND = 11;
				HighShardRND = 13;
				return;
			}

		}

		public static void GetPercentChanceAsString_OLD2013(int NumberOfDiceToBeSmashed,
			out string String_UltraRare, out string String_UltraRare2, out string String_RareShard,
			out string String_RareShard2)
		{
			int PercentChance = 0; int NumberOfUltraRareShards = 0; int LowShardRND = 0; int
				HighShardRND = 0; int RareShardOrUltraRareMinimum;

			// The table is read before the zero check; for 0 dice it only returns defaults, which
			// the early return below ignores.
			GetPercentage(out PercentChance, out NumberOfUltraRareShards, out LowShardRND, out
				HighShardRND, NumberOfDiceToBeSmashed, out RareShardOrUltraRareMinimum);

			// With nothing to smash, the strings become prompts instead of odds.
			if (NumberOfDiceToBeSmashed == 0) //Error checking.
			{
				String_UltraRare = SEngine.Localization.Localization.GetText((int)StringID.DiceSmasher_AddDice);
				String_UltraRare2 = SEngine.Localization.Localization.GetText((int)StringID.DiceSmasher_Smash);
				String_RareShard = "";
				String_RareShard2 = "";
				return;
			}

			// One ultra-rare shard uses the singular texts and more use the up-to wording, so 5
			// dice give 20 with the up-to text and 2 with the plural shard text.
			if (NumberOfUltraRareShards == 1)
			{
				String_UltraRare = PercentChance + SEngine.Localization.Localization.GetText((int)StringID.DiceSmasher_Percentage);
				String_UltraRare2 = NumberOfUltraRareShards + SEngine.Localization.Localization.GetText((int)StringID.DiceSmasher_UltraRareShard);
			}
			else
			{
				String_UltraRare = PercentChance + SEngine.Localization.Localization.GetText((int)StringID.DiceSmasher_PercentageUpTo);
				String_UltraRare2 = NumberOfUltraRareShards + SEngine.Localization.Localization.GetText((int)StringID.DiceSmasher_UltraRareShards);
			}

			if (RareShardOrUltraRareMinimum == 0)
			{
				String_RareShard = "";
				String_RareShard2 = SEngine.Localization.Localization.GetText((int)StringID.DiceSmasher_AddMore);
			}
			else
			{
				String S = "";
				// The suffix pluralises the rare-or-better text when more than one is guaranteed,
				// which happens for 3 to 10 dice.
				if (RareShardOrUltraRareMinimum > 1) S = "s";
				String_RareShard = SEngine.Localization.Localization.GetText((int)StringID.DiceSmasher_Guarantee) + RareShardOrUltraRareMinimum;
				String_RareShard2 = SEngine.Localization.Localization.GetText((int)StringID.DiceSmasher_RareOrBetter) + S;
			}
		}
	}
}
