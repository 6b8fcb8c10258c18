/*
 * Models a hero character, for the player or as an opponent. It holds template-derived stats, dice
 * setup, owned pet monsters and run statistics, and it resets, updates and draws itself and its
 * party pets. The constructor sets the template index, derives the hero type and builds battle
 * data. It then lays out dice and pet slots before copying the template's per-hero values, so the
 * pet arrays are sized from the constructor's defaults. PetMonsters holds owned monsters, with
 * MonsterID -1 marking an empty slot, and PetMonstersAssignToParty_IndexFromPetMonsters maps party
 * positions to PetMonsters indices, with -1 meaning none. SaveServer and LoadServer use the same
 * field order, and the skin index is packed into the secondary colour's X component; opponent
 * heroes skip their party pets when updating, drawing and taking poison damage.
 */
namespace PixelDice
{
	using Microsoft.Xna.Framework;
	using Microsoft.Xna.Framework.Graphics;
	using Microsoft.Xna.Framework.Input;
	using PixelDice.Costumes;
	using System;
	using System.Collections.Generic;
	using System.IO;

	[Serializable()]
	public class Hero : SmartObject
	{
		internal const int MaximumPremiumSlots = 8;

		/// <summary>
		/// Ration cap that ResetRations refills to; as a byte it keeps CurrentBattleRations within
		/// 0 to 255.
		/// </summary>
		public byte BattleRationsMax = GameBalanceStats.MaxRationsPerHero;

		/// <summary>
		/// Skin index for the sprite: 0 keeps the template rectangle and higher values select the
		/// alternate rectangles in GetHeroRectangle. SaveServer stores it as the whole-number part
		/// of the secondary colour's X component.
		/// </summary>
		public byte skin_Appearance;

		public byte CurrentBattleRations;

		public int RiskyTowerProgress;

		public int AdventureProgress;

		public int AdventureRewards;

		public int AdventureRewardCurrency;

		/// <summary>
		/// Added to NumberOfBackUpMonsterSlotsUnlocked to get the number of PetMonsters slots
		/// scanned when checking for and filling capture slots, so the sum has to stay within
		/// PetMonsters.Length.
		/// </summary>
		public int PremiumMonsterSlotsPurchased;

		public bool HasBattledInRiskyTowerThisGame;

		/// <summary>
		/// ResetForGame sets this when at least one party position is assigned, and DrawSmartObject
		/// shows the tutorial arrow over the acting character only while it is set.
		/// </summary>
		private bool DrawSelectedCharacterTutorialArrowHighlight;

		public int[] DiceSlotsCost;

		public int[] DiceCosts;

		public Vector3 TertiaryColour;

		private int RectHeight;

		private int RectWidth;

		public float StaminaValue;

		public float MaximimStamina;

		public float BasedSTamina;

		public int StaminaMultiplerForTextDIsplayAndChanceMod;

		public bool Selected;

		public int CaptureDiceCount;

		/// <summary>
		/// This is static, so one flag covers every hero, and any hero's constructor or
		/// ResetForGame turns it back on for all of them.
		/// </summary>
		public static bool DrawHudBarForHero;

		public int Stat_Temp_DiceRolledThisRound;

		public int Stat_Temp_EnemiesKilledThisRound;

		public int Stat_Temp_EnemiesCaptured_ThisRound;

		public int Stat_Temp_RollingRoundsCompleted_ThisRound;

		public int Stat_Temp_TotalATtackPointsRolled_ThisRound;

		public int Stat_DiceRolled;

		public int Stat_AveragePower;

		public int Stat_EnemiesKilled;

		public int Stat_EnemiesCaptured;

		public int Stat_MultiplayerBattles;

		public int Stat_RollingRoundsCompleted;

		public int Stat_TotalATtackPointsRolled;

		public float TargetXLocationForThisStage;

		/// <summary>
		/// AssignDefaultDice sets this to 1, and SetUpUnlocksAfterLoad recomputes it from the
		/// hero's level.
		/// </summary>
		public int MonsterSlotsUnlocked;

		public int MaximimumMonsterSlots;

		/// <summary>
		/// Starts at 8 in the constructor, is replaced by the template's starting value, and is
		/// recomputed from level by SetUpUnlocksAfterLoad.
		/// </summary>
		public int NumberOfBackUpMonsterSlotsUnlocked;

		public int MaximumNumberOfBackUpMonsterSlots;

		/// <summary>
		/// Holds one entry per party position, each either an index into PetMonsters or -1 for an
		/// empty position. LoadServer clears entries below -1 or past PetMonsters.Length to -1, and
		/// the party loops here follow this array rather than scanning PetMonsters.
		/// </summary>
		public int[] PetMonstersAssignToParty_IndexFromPetMonsters;

		/// <summary>
		/// Holds the owned pet monsters. AssignDefaultDice fills every slot with a fresh
		/// controller, and LoadServer rebuilds the array at the saved length.
		/// </summary>
		public Hero_PetMonsterController[] PetMonsters;

		public int NumberOfPetMonstersActive;

		public HeroType herotype;

		public int NumberOfPremiumMonsterSlotsUnlocked;

		/// <summary>
		/// Alpha of the highlight row drawn by DrawHeroToSpecificHeight; UpdateMenuHero fades it
		/// toward 0.
		/// </summary>
		public float MenuSelectionAlpha;

		public bool IsUnlocked;

		public bool IsInParty;

		public int UnnasignMonserCount;

		/// <summary>
		/// Only its alpha is used: SetAlphaFormenuHealthBar starts a fade, UpdateMenuHero advances
		/// it, and DrawOnCustomizationScreen draws the health bar with it.
		/// </summary>
		public GameObject AlphaForHealthBar = new GameObject();

		public Hero(int index)
		{
			CaptureDiceCount = 2;
			WalkSpeed = 600f;
			skin_Appearance = 0;
			CanBeCaught = (HasBeenCaught = false);
			MonsterSelected = false;
			HiddenSelectedForAttack = false;
			AllowCharacterMovement = true;
			DrawSelectedCharacterTutorialArrowHighlight = false;
			MaximumNumberOfBackUpMonsterSlots = 16;
			NumberOfBackUpMonsterSlotsUnlocked = 8;
			DrawHudBarForHero = true;
			// The template index has to be set before GetHeroType, which reads this field to
			// choose herotype.
			TemplateCharacterArrayIndexID = index;
			NumberOfPetMonstersActive = 0;
			GetHeroType(TemplateCharacterArrayIndexID);
			scale = Game1.PixelScale;
			DrawtoRectangle = true;
			// SetUpDataFromArray replaces this rectangle and the starting health of 100 below.
			// With an out-of-range template index, the rectangle becomes empty and health becomes
			// 0.
			DrawRect = new Rectangle(189, 0, 18, 17);
			vLocation = new Vector2(Game1.ReferenceScreenRes.X * 0.25f, 0f);
			// battledata and its items and health bar must exist before AssignDefaultDice and
			// SetUpDataFromArray, because both write into them.
			battledata = new BattleData();
			battledata.itemsheld = new ItemsHeldByCharacter();
			battledata.SetStartingHealth(100);
			battledata.NumberOfDice = 2;
			battledata.characterhealthbar = new CharacterHealthBar(battledata.Health);
			HeadHeight = 16;
			animationstate = AnimationState.Standing;
			DamageOverLay = new GameObject();
			DamageOverLay.SetAllColours(1f, 0f, 0f);
			DamageOverLay.SetAlpha(false, 0f, 0f, 0f);
			// AssignDefaultDice runs before SetUpDataFromArray, so PetMonsters and the party array
			// are sized from the 16 set above, not from the template's
			// MaximumNumberOfBackUpMonsterSlots. It also branches on the herotype chosen by
			// GetHeroType.
			AssignDefaultDice();
			SetUpDataFromArray();
			UpdateBattleData();
			// ID follows herotype, which SetUpDataFromArray has just taken from the template
			// entry.
			ID = (int)herotype;
		}

		public void SetAsOpponent()
		{
			IsOpponnet = true;
		}

		/// <summary>
		/// Counts owned pets whose PetMonsters index appears in no party position. For example,
		/// owned slots 0, 2 and 5 with a party array of {0, 5, -1, ...} give 1, for slot 2. Each
		/// owned slot scans the whole party array.
		/// </summary>
		public void GetUnaasigneMonsterCount()
		{
			UnnasignMonserCount = 0;
			for (int i = 0; i < PetMonsters.Length; i++)
				if (PetMonsters[i].MonsterID > -1)
				{
					bool isInParty = false;
					for (int j = 0; j < PetMonstersAssignToParty_IndexFromPetMonsters.Length; j++)
						if (PetMonstersAssignToParty_IndexFromPetMonsters[j] == i)
							isInParty = true;
					if (!isInParty)
						UnnasignMonserCount++;
				}
		}

		/// <summary>
		/// Adds end-of-dungeon XP to NewXPEarnedThisRound for the hero and for each party pet. The
		/// hero gets rooms times XPPerRoomAddedAtEnd plus the level-finish amount, which is scaled
		/// by PVP_XPMultiplier in PVP. The whole round total, including XP earned earlier, is then
		/// scaled by the stamina and Risky Tower factors.
		/// </summary>
		public void AddXPToPartyForFinishingADungeon(Player localplayer)
		{
			// The stamina penalty applies only outside PVP, and only when the single-player
			// stamina count has reached 0.
			float staminaModifier = 1f;
			if (!Game1.PVP_Active && Player.StaminaLifeCount_SinglePlayer <= 0)
				staminaModifier = GameBalanceStats.HeroNotRefreshedStaminaXPModifier;
			battledata.NewXPEarnedThisRound += GameBalanceStats.XPPerRoomAddedAtEnd * Game1.MaximumRoomsOnThisLevel;
			if (Game1.PVP_Active)
				battledata.NewXPEarnedThisRound += (int)(GameBalanceStats.XPForFinishingALevel * GameBalanceStats.PVP_XPMultiplier);
			else
				battledata.NewXPEarnedThisRound += GameBalanceStats.XPForFinishingALevel;
			float riskyTowerMultiplier = 1f;
			if (Game1.RiskyTowerActive)
				riskyTowerMultiplier *= GameBalanceStats.RiskyTowerAdditionalXPMultiplierBonus;
			// Worked example with hypothetical values: 20 XP already earned, 5 rooms at 10 each,
			// level XP 50, stamina modifier 0.5 and no Risky Tower. That gives 20 + 50 + 50 = 120,
			// which is scaled to 60.
			battledata.NewXPEarnedThisRound = (int)(staminaModifier * battledata.NewXPEarnedThisRound * riskyTowerMultiplier);
			// The shield list is rebuilt on each call. It collects the 1-based party positions of
			// dead pets that keep their payout only because the XP shield is active.
			Shop_PurchasedItemsWaitingForTransfer.ShieldIndexes = new List<int>();
			for (int i = 0; i < PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
			{
				float petLevelMultiplier = GameBalanceStats.MonsterLevelXPMultiplierBonus;
				float catchUpBonus = 1f;
				if (Game1.RiskyTowerActive)
					petLevelMultiplier *= GameBalanceStats.RiskyTowerAdditionalXPMultiplierBonus;
				if (PetMonstersAssignToParty_IndexFromPetMonsters[i] <= -1)
					continue;
				// A pet more than one level below the hero gets a catch-up factor equal to the
				// level gap times LowLevelMonsterXPBonus, never below 1. Hero level 10 and pet
				// level 6 give a gap of 4, and with a bonus of 0.5 the factor is 2; a gap of 1 or
				// less keeps 1.
				if (battledata.CurrentXPLevel > PetMonsters[PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.CurrentXPLevel + 1)
				{
					catchUpBonus = battledata.CurrentXPLevel - PetMonsters[PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.CurrentXPLevel;
					catchUpBonus *= GameBalanceStats.LowLevelMonsterXPBonus;
					catchUpBonus = Math.Max(catchUpBonus, 1f);
				}
				// Living pets, and dead ones while the XP shield is active, get the same room and
				// level-finish XP as the hero; any other party pet has its round XP reset to 0.
				if (PetMonsters[PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Health > 0 || Player.ShopItems_XPShieldActive)
				{
					if (PetMonsters[PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Health <= 0)
						Shop_PurchasedItemsWaitingForTransfer.ShieldIndexes.Add(i + 1);
					PetMonsters[PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.NewXPEarnedThisRound += (int)(GameBalanceStats.XPPerRoomAddedAtEnd * (float)Game1.MaximumRoomsOnThisLevel);
					if (Game1.PVP_Active)
						PetMonsters[PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.NewXPEarnedThisRound += (int)(GameBalanceStats.XPForFinishingALevel * GameBalanceStats.PVP_XPMultiplier);
					else
						PetMonsters[PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.NewXPEarnedThisRound += GameBalanceStats.XPForFinishingALevel;
					// The level bonus is a fraction of the pet's whole round total, including XP
					// from earlier in the round. It is multiplied by the catch-up factor only when
					// that factor exceeds 1.
					float levelBonusXP = PetMonsters[PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.NewXPEarnedThisRound * GameBalanceStats.MonsterLevelXPMultiplierBonus;
					if (catchUpBonus > 1f)
						levelBonusXP *= catchUpBonus;
					PetMonsters[PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.NewXPEarnedThisRound += (int)levelBonusXP;
				}
				else
				{
					PetMonsters[PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.NewXPEarnedThisRound = 0;
				}
				// Applied last to every party pet, including dead unshielded ones, whose XP was
				// zeroed so stays 0. petLevelMultiplier already carries the Risky Tower factor, so the level
				// bonus is applied twice in total: once inside levelBonusXP and once through petLevelMultiplier.
				PetMonsters[PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.NewXPEarnedThisRound = (int)(PetMonsters[PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.NewXPEarnedThisRound * petLevelMultiplier * staminaModifier);
			}
			// When exactly one level of the first area is complete, this replaces the hero XP
			// computed above with a fixed amount. Pet XP is left as computed.
			if (Player.CompletedLevelsPerArea[0] == 1)
				battledata.NewXPEarnedThisRound = GameBalanceStats.ForcedXPForFinishingFirstLevel;
		}

		/// <summary>
		/// Returns true when empty slots outnumber pending captures, meaning room is left for
		/// another capture. Only the first NumberOfBackUpMonsterSlotsUnlocked +
		/// PremiumMonsterSlotsPurchased slots are counted, and a pending entry counts when it is
		/// positive. For example, 3 empty and 2 pending give true, while 2 and 2 give false; with
		/// no empty slot the pending array isn't read and the result is false.
		/// </summary>
		public bool CheckIfBackUpMonsterSlotsAreFull(int[] MonstersCaughtSoFarThisRoundTemp)
		{
			bool result = false;
			int emptySlotCount = 0;
			for (int i = 0; i < NumberOfBackUpMonsterSlotsUnlocked + PremiumMonsterSlotsPurchased; i++)
				if (PetMonsters[i].MonsterID == -1)
					emptySlotCount++;
			int pendingCaptureCount = 0;
			if (emptySlotCount > 0)
				for (int j = 0; j < MonstersCaughtSoFarThisRoundTemp.Length; j++)
					if (MonstersCaughtSoFarThisRoundTemp[j] > 0)
						pendingCaptureCount++;
			if (emptySlotCount - pendingCaptureCount > 0)
				result = true;
			return result;
		}

		/// <summary>
		/// Puts the monster into the first empty slot among the unlocked and premium slots and
		/// returns true, or returns false when none is empty. The !result test stops any later
		/// empty slot from also being filled.
		/// </summary>
		public bool TryToAddNewMonsterToBackUpMonsters(int MonsterID, List<Vector3> MonstersCapturedSecondaryColours_Temp, List<int> IDForMonstersCaptured_SecondaryColour)
		{
			bool result = false;
			for (int i = 0; i < NumberOfBackUpMonsterSlotsUnlocked + PremiumMonsterSlotsPurchased; i++)
				if (!result && PetMonsters[i].MonsterID == -1)
				{
					PetMonsters[i].SetUpNewBondedPetMonster(MonsterID);
					// A captured-colour entry with the same monster ID gives the new pet its
					// secondary colour and is then set to -1, so a later capture can't match it
					// again.
					for (int j = 0; j < IDForMonstersCaptured_SecondaryColour.Count; j++)
						if (IDForMonstersCaptured_SecondaryColour[j] == MonsterID && j != -1)
						{
							IDForMonstersCaptured_SecondaryColour[j] = -1;
							PetMonsters[i].petmonster.battledata.SecondaryColour = MonstersCapturedSecondaryColours_Temp[j];
						}
					result = true;
				}
			return result;
		}

		public void SetUpPetActiveMonsterCount()
		{
			NumberOfPetMonstersActive = 0;
			for (int i = 0; i < PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
				if (PetMonstersAssignToParty_IndexFromPetMonsters[i] != -1)
					NumberOfPetMonstersActive++;
		}

		/// <summary>
		/// Starts from the template rectangle and replaces it for known skin numbers: template 0
		/// has skins 1 to 4, and templates 1 to 3 have skin 1. Any other pair, such as skin 2 on
		/// template 1 or skin 5 on template 0, keeps the template rectangle. The template index
		/// must be within HeroData.herodataarray.
		/// </summary>
		internal static Rectangle GetHeroRectangle(int TemplateCharacterArrayIndexID, int Skin)
		{
			Rectangle result = HeroData.herodataarray[TemplateCharacterArrayIndexID].DrawRectangle;
			if (Skin > 0)
			{
				if (TemplateCharacterArrayIndexID == 0)
				{
					if (Skin == 1)
						result = new Rectangle(180, 915, 23, 16);
					else if (Skin == 2)
						result = new Rectangle(464, 928, 22, 20);
					else if (Skin == 3)
						result = new Rectangle(396, 915, 11, 15);
					else if (Skin == 4)
						result = new Rectangle(169, 851, 16, 20);
				}
				if (TemplateCharacterArrayIndexID == 1 && Skin == 1)
					result = new Rectangle(300, 917, 18, 14);
				if (TemplateCharacterArrayIndexID == 2 && Skin == 1)
					result = new Rectangle(90, 913, 17, 19);
				if (TemplateCharacterArrayIndexID == 3 && Skin == 1)
					result = new Rectangle(0, 923, 17, 16);
			}
			return result;
		}

		/// <summary>
		/// Applies each unlocked hero's skin to its draw rectangle and skips entries at or past
		/// Game1.TotalNumberOfHeroes. IsUnlocked is read before that bound, so every array entry
		/// must be non-null.
		/// </summary>
		internal static void SetDrawRectanglesFrom(Player localplayer)
		{
			for (int i = 0; i < localplayer.heroes.Length; i++)
				if (localplayer.heroes[i].IsUnlocked && i < Game1.TotalNumberOfHeroes)
					localplayer.heroes[i].DrawRect = GetHeroRectangle(localplayer.heroes[i].TemplateCharacterArrayIndexID, localplayer.heroes[i].skin_Appearance);
		}

		/// <summary>
		/// Copies sprite, name, size, slot limits and battle stats from the template entry. An
		/// index past the table instead gives an empty rectangle, a fixed name and 0 health.
		/// </summary>
		public void SetUpDataFromArray()
		{
			if (TemplateCharacterArrayIndexID < HeroData.herodataarray.Length)
			{
				DrawRect = HeroData.herodataarray[TemplateCharacterArrayIndexID].DrawRectangle;
				herotype = HeroData.herodataarray[TemplateCharacterArrayIndexID].Herotype;
				CharacterName = HeroData.herodataarray[TemplateCharacterArrayIndexID].Heroname;
				CharacterWidth = HeroData.herodataarray[TemplateCharacterArrayIndexID].width;
				HeadHeight = HeroData.herodataarray[TemplateCharacterArrayIndexID].height;
				MaximimumMonsterSlots = HeroData.herodataarray[TemplateCharacterArrayIndexID].maximimumMonsterSlots;
				MaximumNumberOfBackUpMonsterSlots = HeroData.herodataarray[TemplateCharacterArrayIndexID].MaximumNumberOfBackUpMonsterSlots;
				NumberOfBackUpMonsterSlotsUnlocked = HeroData.herodataarray[TemplateCharacterArrayIndexID].StartingNumberOfBackUpMonsterSLots;
				battledata.ElementType = HeroData.herodataarray[TemplateCharacterArrayIndexID].element;
				battledata.SetStartingHealth(HeroData.herodataarray[TemplateCharacterArrayIndexID].startinghealth);
				battledata.WeakPoint = HeroData.herodataarray[TemplateCharacterArrayIndexID].PrimaryWeakPoint;
				battledata.AttackOrigin = HeroData.herodataarray[TemplateCharacterArrayIndexID].AttackOrigin;
				battledata.HPBonusForLevelUp = HeroData.herodataarray[TemplateCharacterArrayIndexID].HPBonusForLevelUp;
			}
			else
			{
				DrawRect = new Rectangle(0, 0, 0, 0);
				CharacterName = "Null Name";
				battledata.SetStartingHealth(0);
			}
			// Centring the origin and then moving its Y to the rectangle height anchors the sprite
			// at its bottom centre.
			SetDrawOriginToCentre();
			DrawOrigin.Y = DrawRect.Height;
		}

		/// <summary>
		/// Gives the truncated average of attack points per completed rolling round; for example,
		/// 250 points over 3 rounds gives 83.
		/// </summary>
		public void CalculateStats()
		{
			Stat_AveragePower = (int)(Stat_TotalATtackPointsRolled / (float)Stat_RollingRoundsCompleted);
		}

		/// <summary>
		/// Rebuilds slot counts from the hero's level after a load. Each loop keeps the last index
		/// whose unlock level has been reached; back-up slots take that index itself, while monster
		/// slots take index + 1. If indices 0 to 4 are reached in both loops, back-up slots become
		/// 4 and monster slots 5. When no index is reached, the loaded value stays.
		/// </summary>
		public void SetUpUnlocksAfterLoad()
		{
			for (int i = 0; i < MaximumNumberOfBackUpMonsterSlots; i++)
			{
				if (GameBalancing_HeroUpgradeUnlocks.GetUpgradeUnlockLevelsForHeroes(this, i, 2) <= battledata.CurrentXPLevel)
					NumberOfBackUpMonsterSlotsUnlocked = i;
			}
			for (int j = 0; j < MaximimumMonsterSlots; j++)
			{
				if (GameBalancing_HeroUpgradeUnlocks.GetUpgradeUnlockLevelsForHeroes(this, j, 1) <= battledata.CurrentXPLevel)
					MonsterSlotsUnlocked = j + 1;
			}
			SetUpSmartObjectAfterLoad();
		}

		/// <summary>
		/// Makes the hero and every owned pet, not only party members, visible again, and reruns
		/// each pet's setup.
		/// </summary>
		public void ResetForMenu()
		{
			SetAlpha(false, 0f, 1f, 1f);
			for (int i = 0; i < PetMonsters.Length; i++)
				if (PetMonsters[i].MonsterID > -1)
				{
					PetMonsters[i].petmonster.SetAlpha(false, 0f, 1f, 1f);
					PetMonsters[i].petmonster.SetUpPetMonster();
				}
		}

		/// <summary>
		/// Prepares the hero and owned pets for a new game. It clears round stats, poison and death
		/// flags, refills health, and rebuilds the highlight quad and damage overlay. It then
		/// spaces the pets out and recomputes the party count and the tutorial-arrow flag.
		/// </summary>
		public void ResetForGame()
		{
			CharacterIsWaitingForRevivalFromPoisonMessage = false;
			battledata.ResetLevelUpStatsAtGameStart();
			// Y is zeroed before the pets copy vLocation below, so the pets start on the same line
			// as the hero.
			vLocation.Y = 0f;
			SetTargetWorldPositionY(0f);
			highlightquad = new HighlightQuad();
			SetAlpha(false, 0f, 1f, 1f);
			Stat_Temp_DiceRolledThisRound = 0;
			Stat_Temp_RollingRoundsCompleted_ThisRound = 0;
			Stat_Temp_TotalATtackPointsRolled_ThisRound = 0;
			Stat_Temp_EnemiesCaptured_ThisRound = 0;
			Stat_Temp_EnemiesKilledThisRound = 0;
			Selected = true;
			battledata.Health = battledata.MaxHealth;
			battledata.characterhealthbar.SetHealthBarToFull();
			battledata.Dead = false;
			battledata.Dying = false;
			animationstate = AnimationState.Standing;
			SetStandingDrawRectangle();
			DamageOverLay = new GameObject();
			DamageOverLay.SetAllColours(1f, 0f, 0f);
			DamageOverLay.SetAlpha(false, 0f, 0f, 0f);
			scale = Game1.PixelScale;
			SetAnimationFrame();
			SetDrawOriginToCentre();
			DrawOrigin.Y = DrawRect.Height;
			DrawHudBarForHero = true;
			battledata.CurrentPoisonValue = 0;
			battledata.characterhealthbar.PosionTextTimer = 0f;
			battledata.characterhealthbar.ResetHealthBarForGame(battledata);
			battledata.SetBooleansUpForDiceList();
			// Counts every owned pet, whether in the party or not; the spacing below divides by
			// this count.
			float ownedPetCount = 0f;
			for (int i = 0; i < PetMonsters.Length; i++)
				if (PetMonsters[i].MonsterID > -1)
				{
					ownedPetCount += 1f;
					PetMonsters[i].petmonster.IsOpponnet = false;
					PetMonsters[i].petmonster.SetAlpha(false, 0f, 1f, 1f);
					PetMonsters[i].petmonster.battledata.Dead = false;
					PetMonsters[i].petmonster.battledata.Dying = false;
					PetMonsters[i].petmonster.AllowCharacterMovement = false;
					PetMonsters[i].petmonster.battledata.characterhealthbar.PosionTextTimer = 0f;
				}
			// Spreads pets evenly between the hero and X 0, each one stepping left by vLocation.X
			// / (count + 1). With the hero at X 480 and 3 owned pets the step is 120, which places
			// them at 360, 240 and 120.
			float petPosition = 1f;
			for (int j = 0; j < PetMonsters.Length; j++)
				if (PetMonsters[j].MonsterID > -1)
				{
					PetMonsters[j].petmonster.vLocation = vLocation;
					PetMonsters[j].petmonster.vLocation.X -= vLocation.X / (ownedPetCount + 1f) * petPosition;
					petPosition += 1f;
					PetMonsters[j].petmonster.SetUpPetMonster();
				}
			// This counts party positions that are not -1, so it has to run after the party
			// assignments are final.
			SetUpPetActiveMonsterCount();
			DrawSelectedCharacterTutorialArrowHighlight = false;
			for (int k = 0; k < PetMonstersAssignToParty_IndexFromPetMonsters.Length; k++)
				if (PetMonstersAssignToParty_IndexFromPetMonsters[k] > -1)
					DrawSelectedCharacterTutorialArrowHighlight = true;
		}

		/// <summary>
		/// Refills rations to BattleRationsMax, or empties them when SetToZero is true.
		/// </summary>
		public void ResetRations(bool SetToZero)
		{
			CurrentBattleRations = BattleRationsMax;
			if (SetToZero)
				CurrentBattleRations = 0;
		}

		/// <summary>
		/// Writes hero state in the order LoadServer reads it back: items, rations, monster slots,
		/// party array, pet count and pets, active pet count, template index, then battle data.
		/// </summary>
		public void SaveServer(BinaryWriter writer)
		{
			battledata.itemsheld.SaveStreamForServer(writer);
			writer.Write(CurrentBattleRations);
			writer.Write(MonsterSlotsUnlocked);
			BasicFunctions.Write(writer, PetMonstersAssignToParty_IndexFromPetMonsters);
			writer.Write(PetMonsters.Length);
			for (int i = 0; i < PetMonsters.Length; i++)
				PetMonsters[i].SaveStreamForServer(writer);
			writer.Write(NumberOfPetMonstersActive);
			writer.Write(TemplateCharacterArrayIndexID);
			// The skin travels as the whole-number part of SecondaryColour.X, and the colour is
			// nudged off 0 and 1 so its fraction stays non-zero. For example, a colour of 0.5 with
			// skin 2 is written as 2.5. An unnudged 1.0 with skin 2 would be written as 3.0 and
			// read back as no colour with skin 4. A stored -1 is written as skin - 1.
			float x = battledata.SecondaryColour.X;
			if (battledata.SecondaryColour.X == 0f)
				battledata.SecondaryColour.X = 0.01f;
			else if (battledata.SecondaryColour.X == 1f)
				battledata.SecondaryColour.X = 0.99f;
			battledata.SecondaryColour.X += skin_Appearance;
			battledata.SaveStreamForServer(writer);
			// Restores the in-memory colour, so the packing affects only the written bytes.
			battledata.SecondaryColour.X = x;
		}

		public void LoadServer(BinaryReader reader)
		{
			battledata.itemsheld.LoadServer(reader);
			BasicFunctions.Read(reader, ref CurrentBattleRations);
			BasicFunctions.Read(reader, ref MonsterSlotsUnlocked);
			BasicFunctions.Read(reader, ref PetMonstersAssignToParty_IndexFromPetMonsters);
			// Rejects negative counts before allocating the array, and on seekable streams also
			// rejects counts larger than the bytes left.
			int petMonsterCount = reader.ReadInt32();
			if (petMonsterCount < 0 || (reader.BaseStream.CanSeek && petMonsterCount > reader.BaseStream.Length - reader.BaseStream.Position))
				throw new InvalidDataException("Pet monster count out of range.");
			PetMonsters = new Hero_PetMonsterController[petMonsterCount];
			for (int i = 0; i < PetMonsters.Length; i++)
			{
				PetMonsters[i] = new Hero_PetMonsterController();
				PetMonsters[i].LoadServer(reader);
				// Only IDs inside the monster data table get their monster set up.
				if (PetMonsters[i].MonsterID > -1 && PetMonsters[i].MonsterID < MonsterData.monstersdataobjects.Length)
				{
					PetMonsters[i].SetMonstersUpAfterDataLoad();
					PetMonsters[i].petmonster.SetUpBasicMonsterInfo();
				}
				// An ID past the end of the monster table sets both the current and next game
				// state to forceupdate_setup.
				if (PetMonsters[i].MonsterID >= MonsterData.monstersdataobjects.Length)
				{
					Game1.gamestate = GameState.forceupdate_setup;
					Game1.nextgamestate = GameState.forceupdate_setup;
				}
			}
			// Party entries pointing outside the rebuilt PetMonsters array are cleared to -1, so
			// later party loops index only existing slots.
			if (PetMonstersAssignToParty_IndexFromPetMonsters != null)
				for (int k = 0; k < PetMonstersAssignToParty_IndexFromPetMonsters.Length; k++)
					if (PetMonstersAssignToParty_IndexFromPetMonsters[k] < -1 || PetMonstersAssignToParty_IndexFromPetMonsters[k] >= PetMonsters.Length)
						PetMonstersAssignToParty_IndexFromPetMonsters[k] = -1;
			BasicFunctions.Read(reader, ref NumberOfPetMonstersActive);
			BasicFunctions.Read(reader, ref TemplateCharacterArrayIndexID);
			battledata.LoadServer(reader);
			// Unpacks the value written by SaveServer. For 2.5, the fraction is 0.5, X drops to
			// 1.5, floor(1.5 + 1) gives skin 2 and X becomes 0.5. For 1.0 (no colour, skin 2), the
			// fraction is 0, X doesn't drop, and floor(2.0) gives skin 2. Decrementing only when a
			// fraction exists makes both cases land on the same skin.
			float colourFraction = battledata.SecondaryColour.X % 1f;
			if (colourFraction != 0f)
				battledata.SecondaryColour.X--;
			int skinIndex = (int)Math.Floor(battledata.SecondaryColour.X + 1.0);
			// A skin above the template's count of alternate skins falls back to 0.
			if (skinIndex > CostmeData.GetMaxAltSkinsForThisHero(TemplateCharacterArrayIndexID))
				skinIndex = 0;
			skin_Appearance = (byte)skinIndex;
			battledata.SecondaryColour.X = colourFraction;
			// After loading, SecondaryColour.X is -1 only when no colour was saved, so
			// DrawSmartObject then skips the secondary-colour pass for this hero.
			if (colourFraction == 0f)
				battledata.SecondaryColour.X = -1f;
		}

		/// <summary>
		/// Resets dice slots to locked and creates the pet and party arrays sized by
		/// MaximumNumberOfBackUpMonsterSlots, then fills dice from the template. Each party entry
		/// starts at -1.
		/// </summary>
		public void AssignDefaultDice()
		{
			battledata.AvalableBackUpDiceTypesList = new DiceType[15];
			for (int i = 0; i < 9; i++)
				battledata.AvalableBackUpDiceTypesList[i] = DiceType.None;
			for (int j = 0; j < battledata.sDiceStatus.Length; j++)
			{
				battledata.sDiceStatus[j].dicestatus = DiceStatus.Locked;
				battledata.sDiceStatus[j].SlotAssignedTo = -1;
			}
			battledata.ActiveDiceList = new DiceType[4];
			battledata.ActiveDiceList[0] = DiceType.Locked;
			battledata.ActiveDiceList[1] = DiceType.Locked;
			battledata.ActiveDiceList[2] = DiceType.Locked;
			battledata.ActiveDiceList[3] = DiceType.Locked;
			PetMonsters = new Hero_PetMonsterController[MaximumNumberOfBackUpMonsterSlots];
			PetMonstersAssignToParty_IndexFromPetMonsters = new int[MaximumNumberOfBackUpMonsterSlots];
			for (int k = 0; k < PetMonstersAssignToParty_IndexFromPetMonsters.Length; k++)
				PetMonstersAssignToParty_IndexFromPetMonsters[k] = -1;
			// IsUnlocked is set here by hero type, so only the Adventurer starts unlocked.
			if (herotype == HeroType.Adventurer)
			{
				IsUnlocked = true;
				MonsterSlotsUnlocked = 1;
				PetMonsters[0] = new Hero_PetMonsterController();
				battledata.NumberOfDiceLockedToCharacter = 1;
				battledata.NumberOfUnlockedDice = 1;
				DiceSlotsCost = new int[4];
				DiceSlotsCost[2] = 100;
				DiceSlotsCost[3] = 200;
				DiceCosts = new int[15];
				DiceCosts[0] = 0;
				DiceCosts[1] = 20;
				DiceCosts[2] = 30;
				DiceCosts[3] = 40;
				DiceCosts[4] = 50;
				DiceCosts[5] = 60;
				DiceCosts[6] = 70;
				DiceCosts[7] = 80;
				DiceCosts[8] = 90;
				DiceCosts[9] = 100;
				DiceCosts[10] = 110;
				DiceCosts[11] = 120;
				DiceCosts[12] = 130;
				DiceCosts[13] = 140;
				DiceCosts[14] = 150;
			}
			else
			{
				IsUnlocked = false;
				MonsterSlotsUnlocked = 1;
				PetMonsters[0] = new Hero_PetMonsterController();
				battledata.ActiveDiceList[0] = DiceType.Attack;
				battledata.ActiveDiceList[1] = DiceType.Attack;
				battledata.NumberOfDiceLockedToCharacter = 1;
				battledata.NumberOfUnlockedDice = 1;
				DiceSlotsCost = new int[4];
				DiceSlotsCost[2] = 100;
				DiceSlotsCost[3] = 200;
				DiceCosts = new int[15];
				DiceCosts[0] = 0;
				DiceCosts[1] = 20;
				DiceCosts[2] = 30;
				DiceCosts[3] = 40;
				DiceCosts[4] = 50;
				DiceCosts[5] = 60;
				DiceCosts[6] = 70;
				DiceCosts[7] = 80;
				DiceCosts[8] = 90;
				DiceCosts[9] = 100;
				DiceCosts[10] = 110;
				DiceCosts[11] = 120;
				DiceCosts[12] = 130;
				DiceCosts[13] = 140;
				DiceCosts[14] = 150;
			}
			// With a valid template, back-up dice come from its Unlockabledice list, and the dice
			// split into LockedDice locked ones with the rest of StartingDice unlocked. For
			// example, StartingDice of length 3 with LockedDice 1 assigns unlocked slots 0 and 1
			// to active positions 1 and 2, and takes position 0 from StartingDice[0].
			if (TemplateCharacterArrayIndexID < HeroData.herodataarray.Length)
			{
				battledata.AvalableBackUpDiceTypesList = HeroData.herodataarray[TemplateCharacterArrayIndexID].Unlockabledice;
				MonsterSlotsUnlocked = 1;
				battledata.NumberOfDiceLockedToCharacter = HeroData.herodataarray[TemplateCharacterArrayIndexID].LockedDice;
				battledata.NumberOfUnlockedDice = HeroData.herodataarray[TemplateCharacterArrayIndexID].StartingDice.Length - battledata.NumberOfDiceLockedToCharacter;
				for (int l = 0; l < battledata.NumberOfUnlockedDice; l++)
				{
					battledata.sDiceStatus[l].dicestatus = DiceStatus.Unlocked_PlansPurchased;
					battledata.sDiceStatus[l].SlotAssignedTo = l + battledata.NumberOfDiceLockedToCharacter;
				}
				for (int m = 0; m < battledata.NumberOfDiceLockedToCharacter; m++)
					battledata.ActiveDiceList[m] = HeroData.herodataarray[TemplateCharacterArrayIndexID].StartingDice[m];
			}
			PetMonsters[0] = new Hero_PetMonsterController();
			// After this line, active position 0 is Attack whatever the template supplied.
			battledata.ActiveDiceList[0] = DiceType.Attack;
			// These are the costs every hero ends with: slot costs 10, 50, 100 and 200, and dice
			// costs from 10 to 150 in steps of 10.
			DiceSlotsCost = new int[4];
			DiceSlotsCost[0] = 10;
			DiceSlotsCost[1] = 50;
			DiceSlotsCost[2] = 100;
			DiceSlotsCost[3] = 200;
			DiceCosts = new int[15];
			DiceCosts[0] = 10;
			DiceCosts[1] = 20;
			DiceCosts[2] = 30;
			DiceCosts[3] = 40;
			DiceCosts[4] = 50;
			DiceCosts[5] = 60;
			DiceCosts[6] = 70;
			DiceCosts[7] = 80;
			DiceCosts[8] = 90;
			DiceCosts[9] = 100;
			DiceCosts[10] = 110;
			DiceCosts[11] = 120;
			DiceCosts[12] = 130;
			DiceCosts[13] = 140;
			DiceCosts[14] = 150;
			// Replaces every PetMonsters slot with a fresh controller, so all slots start empty.
			for (int n = 0; n < PetMonsters.Length; n++)
				PetMonsters[n] = new Hero_PetMonsterController();
			// Writes ActiveDiceList[diceIndex + locked], which has only 4 entries. Locked plus unlocked
			// dice must therefore be at most 4.
			for (int diceIndex = 0; diceIndex < battledata.NumberOfUnlockedDice; diceIndex++)
			{
				battledata.sDiceStatus[diceIndex].SlotAssignedTo = diceIndex + battledata.NumberOfDiceLockedToCharacter;
				// The unlocked active positions take their dice from the back-up list, starting at
				// its first entry, not from StartingDice.
				battledata.ActiveDiceList[diceIndex + battledata.NumberOfDiceLockedToCharacter] = battledata.AvalableBackUpDiceTypesList[diceIndex];
			}
		}

		public void SetDrawRectangleForMenu()
		{
			SetStandingDrawRectangle();
			SetDrawOriginToCentre();
		}

		/// <summary>
		/// Maps template indices 0 to 11 to hero types using TemplateCharacterArrayIndexID, which
		/// must already be set. Any other index leaves herotype unchanged.
		/// </summary>
		public void GetHeroType(int index)
		{
			if (TemplateCharacterArrayIndexID == 0)
				herotype = HeroType.Adventurer;
			if (TemplateCharacterArrayIndexID == 1)
				herotype = HeroType.Wizard;
			else if (TemplateCharacterArrayIndexID == 2)
				herotype = HeroType.Ninja;
			else if (TemplateCharacterArrayIndexID == 3)
				herotype = HeroType.Hunter;
			else if (TemplateCharacterArrayIndexID == 4)
				herotype = HeroType.KungFuMaster;
			else if (TemplateCharacterArrayIndexID == 5)
				herotype = HeroType.Sorceress;
			else if (TemplateCharacterArrayIndexID == 6)
				herotype = HeroType.Mage;
			else if (TemplateCharacterArrayIndexID == 7)
				herotype = HeroType.Knight;
			else if (TemplateCharacterArrayIndexID == 8)
				herotype = HeroType.Scientist;
			else if (TemplateCharacterArrayIndexID == 9)
				herotype = HeroType.Barbarian;
			else if (TemplateCharacterArrayIndexID == 10)
				herotype = HeroType.Hippy;
			else if (TemplateCharacterArrayIndexID == 11)
				herotype = HeroType.Roboto;
		}

		/// <summary>
		/// Places the hero at X -500, off to the left, and spawns every owned pet.
		/// </summary>
		public void SetTransitionOnToScreen()
		{
			vLocation.X = -500f;
			for (int i = 0; i < PetMonsters.Length; i++)
				if (PetMonsters[i].MonsterID != -1)
					PetMonsters[i].SpawnPetMonster();
		}

		/// <summary>
		/// Fades MenuSelectionAlpha at 2 per second, clamped at 0, so a full highlight of 1 is gone
		/// after half a second.
		/// </summary>
		public void UpdateMenuHero(float DeltaTime)
		{
			GenericSmartObjectUpdate(DeltaTime);
			AlphaForHealthBar.UpdateColours(DeltaTime);
			if (MenuSelectionAlpha > 0f)
			{
				MenuSelectionAlpha -= DeltaTime * 2f;
				MenuSelectionAlpha = MathHelper.Max(0f, MenuSelectionAlpha);
			}
		}

		/// <summary>
		/// Only the party pets of a non-opponent hero are updated.
		/// </summary>
		public void UpdateHero(float DeltaTime)
		{
			GenericSmartObjectUpdate(DeltaTime);
			if (!IsOpponnet)
				for (int j = 0; j < PetMonstersAssignToParty_IndexFromPetMonsters.Length; j++)
					if (PetMonstersAssignToParty_IndexFromPetMonsters[j] != -1)
						PetMonsters[PetMonstersAssignToParty_IndexFromPetMonsters[j]].UpdatePetMonsterDuriangGame(DeltaTime);
		}

		public void SetAlphaFormenuHealthBar(bool TurnOn)
		{
			if (TurnOn)
				AlphaForHealthBar.SetAlpha(false, 0.2f, 0f, 1f);
			else
				AlphaForHealthBar.SetAlpha(true, 0.1f, 0f, 0f);
		}

		/// <summary>
		/// Draws the hero and its party pets, along with the tutorial arrows, health and poison
		/// HUD, damage overlay and opponent selection highlight.
		/// </summary>
		public override void DrawSmartObject(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, bool TreasureRoomActiveNow, Texture2D HUDSheet)
		{
			int arrowHeightOffset = 50;
			// A negative horizontal scale mirrors opponents so they face the other way.
			float facingScale = 1f;
			if (IsOpponnet)
				facingScale *= -1f;
			// A poisoned hero is drawn in one flat purple tint, without the secondary-colour
			// layer.
			if (battledata.CurrentPoisonValue < 1)
			{
				WorldOffsetDraw(pointspritebatch, SpriteSheet, vLocation, new Vector2(scale * facingScale, scale), 0f, true, DrawRect, fAlpha, GetModfiedColour());
				// The colour layer uses a rectangle of the same size one row above DrawRect on the
				// sheet, with a 1-pixel gap. It is tinted by the secondary colour multiplied by
				// Dungeon.OverrideColour.
				if (battledata.SecondaryColour.X != -1f)
					WorldOffsetDraw(pointspritebatch, SpriteSheet, vLocation, new Vector2(scale * facingScale, scale), 0f, true, new Rectangle(DrawRect.X, DrawRect.Y - (DrawRect.Height + 1), DrawRect.Width, DrawRect.Height), fAlpha, new Color(battledata.SecondaryColour.X * Dungeon.OverrideColour.X, battledata.SecondaryColour.Y * Dungeon.OverrideColour.Y, battledata.SecondaryColour.Z * Dungeon.OverrideColour.Z));
			}
			else
			{
				WorldOffsetDraw(pointspritebatch, SpriteSheet, vLocation, new Vector2(scale * facingScale, scale), 0f, true, DrawRect, fAlpha, new Color(178, 0, 255));
			}
			if (!TreasureRoomActiveNow && !IsOpponnet)
				for (int i = 0; i < PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
				{
					if (PetMonstersAssignToParty_IndexFromPetMonsters[i] <= -1)
						continue;
					PetMonsters[PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.DrawSmartObject(pointspritebatch, SpriteSheet, pointspritebatchtoplayer, GameFont, 1000, HUDSheet);
					// The tutorial arrow goes over whichever party pet is taking its turn during
					// player dice rolling. It is raised by 50 plus the pet's scaled head height,
					// times the upward screen ratio.
					if (DrawSelectedCharacterTutorialArrowHighlight && DrawHudBarForHero && !TreasureRoomActiveNow && Game1.gameroundstate == GameRoundState.PlayerDiceRolling && PetMonsters[PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.IsTakingTurnNow)
					{
						Game1.CharacterPointer.vLocation = PetMonsters[PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.vLocation - new Vector2(PetMonsters[PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.scale * PetMonsters[PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.DrawRect.Width * -0f, Game1.ScreenRatioUpwardsMultiplier.Y * (arrowHeightOffset + PetMonsters[PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.scale * PetMonsters[PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.HeadHeight));
						Game1.CharacterPointer.DrawTutorialArrowForAttackingCharacter(pointspritebatch, SpriteSheet, PetMonsters[PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster);
					}
				}
			if (DrawHudBarForHero && !TreasureRoomActiveNow)
			{
				if (!Dead && !battledata.Dead)
				{
					// The HUD anchor is the top of the head, converted to screen space at the
					// world scale; the Adventurer's anchor is shifted left by 6 sprite pixels.
					Vector2 location = Game1.TranslateLocationToWorldOffsetandCustomScale(new Vector2(vLocation.X, vLocation.Y - HeadHeight * scale * Game1.ScreenRatioUpwardsMultiplier.Y), Game1.WorldOriginandScale.Z);
					if (herotype == HeroType.Adventurer)
						location.X -= Game1.WorldOriginandScale.Z * (6f * scale);
					battledata.characterhealthbar.DrawHealthBar(ref location, pointspritebatchtoplayer, SpriteSheet, GameFont, false, false, 1f, false, 50f, 100f, 1f, battledata.ElementType, HUDSheet, battledata.capturemessage.bActive);
					battledata.poisonstatus.DrawCharactertPoisonStatus(pointspritebatchtoplayer, location, HUDSheet, GameFont);
					if (DrawSelectedCharacterTutorialArrowHighlight && battledata.IsTakingTurnNow && Game1.gameroundstate == GameRoundState.PlayerDiceRolling)
					{
						Game1.CharacterPointer.vLocation = vLocation - new Vector2(scale * DrawRect.Width * -0f, Game1.ScreenRatioUpwardsMultiplier.Y * (arrowHeightOffset + scale * HeadHeight));
						Game1.CharacterPointer.DrawTutorialArrowForAttackingCharacter(pointspritebatch, SpriteSheet, this);
					}
					// The damage overlay uses the rectangle one row below DrawRect and is drawn
					// with the overlay's own alpha and red colour.
					if (DamageOverLay.fAlpha > 0f)
						WorldOffsetDraw(pointspritebatch, SpriteSheet, vLocation, new Vector2(scale * facingScale, scale), 0f, true, new Rectangle(DrawRect.X, DrawRect.Y + (DrawRect.Height + 1), DrawRect.Width, DrawRect.Height), DamageOverLay.fAlpha, DamageOverLay.GetColour());
				}
				// A selected opponent gets the highlight quad and the below-row overlay in white.
				// The red channel of SelectedRectangleColour_UseRedForAlpha serves as the
				// overlay's alpha.
				if (MonsterSelected && IsOpponnet)
				{
					highlightquad.DrawHighlightQuad(pointspritebatch, SpriteSheet, false, vLocation, fAlpha);
					WorldOffsetDraw(pointspritebatch, SpriteSheet, vLocation, new Vector2(scale * facingScale, scale), 0f, true, new Rectangle(DrawRect.X, DrawRect.Y + (DrawRect.Height + 1), DrawRect.Width, DrawRect.Height), SelectedRectangleColour_UseRedForAlpha.fRed, Color.White);
				}
			}
		}

		/// <summary>
		/// Draws only the health bar, at a fixed reference-screen point plus Offset, faded by
		/// AlphaForHealthBar.
		/// </summary>
		public void DrawOnCustomizationScreen(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset, SpriteFont GameFont, float ScaleMultiplier, bool AddHealthScreen, Texture2D HUDSheet)
		{
			Vector2 location = new Vector2(Game1.ReferenceScreenRes.X * -0.53f, 193f) + Offset;
			battledata.characterhealthbar.DrawHealthBar(ref location, pointspritebatch, SpriteSheet, GameFont, false, true, ScaleMultiplier, AddHealthScreen, 120f, 150f, AlphaForHealthBar.fAlpha, battledata.ElementType, HUDSheet, battledata.capturemessage.bActive);
		}

		/// <summary>
		/// Clears poison on the hero and, for a non-opponent, on each party pet that holds an owned
		/// monster.
		/// </summary>
		public void ResetPlayerForNewRoom()
		{
			battledata.CurrentPoisonValue = 0;
			if (!IsOpponnet)
				for (int i = 0; i < PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
					if (PetMonsters != null && PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1 && PetMonsters[PetMonstersAssignToParty_IndexFromPetMonsters[i]].MonsterID > -1)
						PetMonsters[PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.CurrentPoisonValue = 0;
		}

		/// <summary>
		/// Returns true when the hero or any party pet died of poison this turn, and marks each of
		/// those as Dying. Opponent heroes take only their own damage here.
		/// </summary>
		public override bool DoPoisonDamageAtStartOfTurn(Game1 Game1Instance, PoisonDeathEffect poisoneffect)
		{
			bool anyDied = DoPoisonDamage(Game1Instance, poisoneffect);
			if (anyDied)
				battledata.Dying = true;
			if (!IsOpponnet)
				for (int i = 0; i < PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
				{
					if (PetMonstersAssignToParty_IndexFromPetMonsters[i] <= -1 || PetMonsters[PetMonstersAssignToParty_IndexFromPetMonsters[i]].MonsterID <= -1)
						continue;
					bool petDied = PetMonsters[PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.DoPoisonDamage(Game1Instance, poisoneffect);
					if (petDied)
					{
						anyDied = true;
						if (anyDied)
							PetMonsters[PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Dying = true;
					}
				}
			return anyDied;
		}

		/// <summary>
		/// Returns the 10 by 10 portrait for the Adventurer, Wizard, Hunter and Ninja; other types
		/// fall back to the full DrawRect.
		/// </summary>
		public Rectangle Get10X10RectangleForPortraitSCreen()
		{
			Rectangle result = DrawRect;
			switch (herotype)
			{
			case HeroType.Adventurer:
				result = new Rectangle(758, 986, 10, 10);
				break;
			case HeroType.Wizard:
				result = new Rectangle(126, 993, 10, 10);
				break;
			case HeroType.Hunter:
				result = new Rectangle(880, 995, 10, 10);
				break;
			case HeroType.Ninja:
				result = new Rectangle(364, 996, 10, 10);
				break;
			}
			return result;
		}

		/// <summary>
		/// Fits the sprite into a Height by Width box with its feet at FeetCenter, using the
		/// smaller of Height / HeadHeight and Width / DrawRect.Width. With Height 64, HeadHeight
		/// 16, Width 54 and a rectangle width of 18, the factors are 4 and 3, so 3 is used. The row
		/// below DrawRect is drawn on top at MenuSelectionAlpha.
		/// </summary>
		public void DrawHeroToSpecificHeight(Vector2 FeetCenter, float Height, float Width, SpriteBatch pointspritebatch, Texture2D SpriteSheet)
		{
			float drawScale = Height / HeadHeight;
			float widthScale = Width / DrawRect.Width;
			drawScale = Math.Min(drawScale, widthScale);
			Vector2 spriteOrigin = new Vector2(DrawRect.Width * 0.5f, DrawRect.Height);
			Draw(pointspritebatch, SpriteSheet, FeetCenter, drawScale * Game1.ScreenRationReductionMultiplier.Y, 0f, true, DrawRect, 1f, Color.White, spriteOrigin);
			Draw(pointspritebatch, SpriteSheet, FeetCenter, drawScale * Game1.ScreenRationReductionMultiplier.Y, 0f, true, new Rectangle(DrawRect.Left, DrawRect.Top + DrawRect.Height, DrawRect.Width, DrawRect.Height), MenuSelectionAlpha, Color.White, spriteOrigin);
		}

		/// <summary>
		/// Unlocked heroes get a black shadow at 30% of their alpha, offset by 0.7 times scale,
		/// under the normal sprite, while locked ones are drawn as a near-black silhouette. Only
		/// unselected heroes are shifted by ScrollerOffsetForTransitions. A selected hero always
		/// gets the shadow and sprite, whether locked or not.
		/// </summary>
		public void DrawMenuHero(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 ScrollerOffsetForTransitions)
		{
			if (!Selected)
			{
				if (IsUnlocked)
				{
					Draw(pointspritebatch, SpriteSheet, vLocation + ScrollerOffsetForTransitions + new Vector2(scale * 0.7f, scale * 0.7f), scale * Game1.ScreenRationReductionMultiplier.Y, 0f, true, DrawRect, fAlpha * 0.3f, Color.Black);
					Draw(pointspritebatch, SpriteSheet, vLocation + ScrollerOffsetForTransitions, scale * Game1.ScreenRationReductionMultiplier.Y, 0f, true);
					return;
				}
				Draw(pointspritebatch, SpriteSheet, vLocation + ScrollerOffsetForTransitions, scale * Game1.ScreenRationReductionMultiplier.Y, 0f, true, DrawRect, 0.95f, new Color(0.01f, 0.01f, 0.01f));
				return;
			}
			Draw(pointspritebatch, SpriteSheet, vLocation + new Vector2(scale * 0.7f, scale * 0.7f), scale * Game1.ScreenRationReductionMultiplier.Y, 0f, true, DrawRect, fAlpha * 0.3f, Color.Black);
			Draw(pointspritebatch, SpriteSheet, vLocation, scale * Game1.ScreenRationReductionMultiplier.Y, 0f, true);
		}
	}
}
