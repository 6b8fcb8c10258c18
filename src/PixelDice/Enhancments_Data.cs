/*
 * Keeps a running tally of what has been gathered for an enhancement and turns it into a single
 * point total. All state is static. ResetEnhancmentIngriedients zeroes the counts and creates the
 * monster list. Each Add method raises a count, and most then call SetEnhancementValue, which
 * rebuilds CurrentEnhancementsCalueValue from scratch. EnumFunc is a separate helper that turns an
 * enum value into display text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.IsolatedStorage;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

using SEngine;

namespace PixelDice
{
	class Enhancement_Ingriedients
	{
		/// <summary>
		/// X holds a monster ID and Y its rarity, both stored as floats in a Vector2.
		/// </summary>
		internal static List<Vector2> MonsterList_MonsterID_withRarity;
		internal static int CommonItems = 0;
		internal static int NormalItems = 0;
		internal static int RareItems = 0;
		internal static int UltraRareItems = 0;

		internal static int NomalDiceShards = 0;
		internal static int RareDiceShards = 0;
		internal static int UltraRareDiceShards = 0;
		internal static int ElementalDiceShards = 0;

		internal static int UncutDice = 0;

		internal static int Coins = 0;

		internal static int CurrentEnhancementsCalueValue = 0;

		/// <summary>
		/// Creates the list that AddMonster and SetEnhancementValue read, so it has to run before
		/// any Add method that recomputes the total.
		/// </summary>
		public static void ResetEnhancmentIngriedients()
		{
			CommonItems = 0;
			NormalItems = 0;
			RareItems = 0;
			UltraRareItems = 0;
			NomalDiceShards = 0;
			RareDiceShards = 0;
			UltraRareDiceShards = 0;
			ElementalDiceShards = 0;
			UncutDice = 0;
			Coins = 0;
			MonsterList_MonsterID_withRarity = new List<Vector2>();
		}

		public static void AddMonster(int MonsterID)
		{
			Vector2 Monster = new Vector2(MonsterID, MonsterData.monstersdataobjects[MonsterID].Rarity);
			MonsterList_MonsterID_withRarity.Add(Monster);
			SetEnhancementValue();
		}

		public static void AddDiceShard(DiceShardType diceshardType)
		{
			if(diceshardType == DiceShardType.normal)
			{
				NomalDiceShards++;
			}
			else if (diceshardType == DiceShardType.rare)
			{
				RareDiceShards++;
			}
			else if (diceshardType == DiceShardType.Ultra_Rare)
			{
				UltraRareDiceShards++;
			}
			else if (diceshardType == DiceShardType.Forest || diceshardType == DiceShardType.Health || diceshardType == DiceShardType.fire || diceshardType == DiceShardType.water)
			{
				ElementalDiceShards++;
			}

			SetEnhancementValue();
		}

		public static void AddCoins(int CoinCount)
		{
			Coins+= CoinCount;
			SetEnhancementValue();
		}
		
		public static void AddItem(int ItemID)
		{
			// The thresholds overlap, so one item can count several times. Rarity 1 raises Common,
			// Normal and Rare (10 + 25 + 100 = 135 points). Rarity 3 raises Normal and Rare,
			// rarity 4 or 5 only Rare, and rarity 6 or more only UltraRare.
			if (ItemArray.itemsArray[ItemID].Rarity <= 1)
			{
				CommonItems++;
			}
			if (ItemArray.itemsArray[ItemID].Rarity < 4)
			{
				NormalItems++;
			}
			if (ItemArray.itemsArray[ItemID].Rarity < 6)
			{
				RareItems++;
			}
			if (ItemArray.itemsArray[ItemID].Rarity > 5)
			{
				UltraRareItems++;
			}
			
			SetEnhancementValue();
		}

		/// <summary>
		/// Does not recompute; the new dice enter the total the next time another Add method calls
		/// SetEnhancementValue.
		/// </summary>
		public static void AddUncutDice(int NumberOfUncutDice)
		{
			UncutDice += NumberOfUncutDice;
		}

		static void SetEnhancementValue()
		{
			int CommonItemValue = 10;
			int NormalItemValue = 25;
			int RareItemValue = 100;
			int UltraRareItemValue = 500;

			int NormalShardValue = 150;
			int RareShardValue = 400;
			int UltraRareShardValue = 800;
			int ElementalShardValue = 450;

			int UncutDiceValue = 2000;

			int CoinValue = 1;

			CurrentEnhancementsCalueValue = 0;
			
			CurrentEnhancementsCalueValue += CommonItems * CommonItemValue;
			CurrentEnhancementsCalueValue += NormalItems * NormalItemValue;
			CurrentEnhancementsCalueValue += RareItems * RareItemValue;
			CurrentEnhancementsCalueValue += UltraRareItems * UltraRareItemValue;

			CurrentEnhancementsCalueValue += NomalDiceShards * NormalShardValue;
			CurrentEnhancementsCalueValue += RareDiceShards * RareShardValue;
			CurrentEnhancementsCalueValue += UltraRareDiceShards * UltraRareShardValue;
			CurrentEnhancementsCalueValue += ElementalDiceShards * ElementalShardValue;

			CurrentEnhancementsCalueValue += UncutDice * UncutDiceValue;

			CurrentEnhancementsCalueValue += Coins * CoinValue;

			for(int i = 0; i < MonsterList_MonsterID_withRarity.Count; i++)
			{
				int monsterBaseValue = 150;
				int monsterRarityBaseValue = 150;
				// Each monster adds 150 plus its rarity × 300, truncated to int; for example,
				// rarity 2 gives 150 + 600 = 750.
				CurrentEnhancementsCalueValue += monsterBaseValue + (int)(MonsterList_MonsterID_withRarity[i].Y * 2 * monsterRarityBaseValue);
			}
		}

	}

	public static class EnumFunc
	{
		/// <summary>
		/// Finds the enum field named by the value and returns its first Description attribute, or
		/// the plain name if it has none. The value must match a single named member: a combined or
		/// undefined value has no such field, so GetField returns null and the next line throws.
		/// </summary>
		public static string getEnumString(Enum value)
		{
			FieldInfo enumField = value.GetType().GetField(value.ToString());
			DescriptionAttribute[] descriptions = (DescriptionAttribute[])enumField.GetCustomAttributes(typeof(DescriptionAttribute), false);
			if (descriptions != null && descriptions.Length > 0)
			{
				return descriptions[0].Description;
			}
			return value.ToString();
		}
	}
}
