/*
 * Drives the dice-selection grid of the customization screen, where a hero or pet monster's spare
 * (back-up) dice are shown, tapped, bought or assigned into active slots.
 * UpdateCustomizeDIceSelect handles taps, and once the shared offset manager has finished lerping
 * the grid off screen, it rebuilds the grid and lerps it back in. A rebuild runs
 * SetUpUnlockableDiceList, which builds the Dice array, flags newly unlocked dice, flags
 * affordable plans and marks dice already in the active list, in that order. AssignNewDice and
 * UnassignActiveDice write slot assignments into the character's BattleData and start short
 * fly-over animations from a fixed pool. Which character is edited comes from
 * Game1.HeroSelectedForCustomizationRatherThanMonster and, for pet monsters,
 * CharacterSelect.SelectedPetMonsterControllerID.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine.Localization;

namespace PixelDice
{
	internal class Customize_SelectDice_Controller
	{
		/// <summary>
		/// Rebuilt on every grid activation; index i lines up with AvalableBackUpDiceTypesList[i],
		/// sDiceStatus[i], DiceJustUnlocked[i] and DicePurchaseRequirementsMet[i] of the edited
		/// character.
		/// </summary>
		public Dice[] CustomDiceListForSelectedCharacter;
		/// <summary>
		/// Static so the static text helpers below can read its Offset; every drawn position and
		/// tap test adds this Offset plus the Dicopedia vertical offset, so the grid moves as one
		/// piece while lerping.
		/// </summary>
		internal static Customization_DiceHudOffsetManager DiceSelectOffsetManager;
		/// <summary>
		/// True while the grid is on its way off screen; the next update that sees the lerp
		/// complete clears it and rebuilds the grid. Starting true makes the first completed lerp
		/// build the grid.
		/// </summary>
		private bool LerpingDiceOffScreen;
		/// <summary>
		/// Sprite-sheet source rectangle of the overlay drawn on dice whose plans can be bought.
		/// </summary>
		internal static Rectangle PlansInShopRect = new Rectangle(736, 294, 26, 25);
		/// <summary>
		/// Sprite-sheet source rectangle of the overlay drawn on dice whose plans were bought but
		/// which are not yet built.
		/// </summary>
		internal static Rectangle PlansPurchasedRect = new Rectangle(764, 293, 26, 28);
		private GameObject FocusedHeroOrMonster;
		private Customization_DiceHudOffsetManager FocusedHeroPositionController;
		/// <summary>
		/// Reallocated by SetUpNewUnlockedDice on each rebuild; true marks a die that moved from
		/// Locked to PlansAvailableTobuy during that rebuild.
		/// </summary>
		internal static bool[] DiceJustUnlocked;
		/// <summary>
		/// Reallocated by CheckDiceCanBePurchasedRequirements on each rebuild; read by the draw
		/// code to highlight affordable dice.
		/// </summary>
		internal static bool[] DicePurchaseRequirementsMet;
		internal static bool ForceReselectDice_ForReclickingSameSlot = false;
		/// <summary>
		/// Fixed pool of animation slots; each new animation takes the first slot that accepts it,
		/// so at most five run at once and further requests get no animation.
		/// </summary>
		private CustomizeDice_TemporaryVisualLerpingDice[] visuallerpingDice;

		
		
		/// <summary>
		/// The controller starts in the "lerping off" state, so the grid is only built once the
		/// shared offset manager reports its lerp complete during an update.
		/// </summary>
		public Customize_SelectDice_Controller(Player localplayer)
		{
			this.visuallerpingDice = new CustomizeDice_TemporaryVisualLerpingDice[5];
			for (int i = 0; i < this.visuallerpingDice.Length; i++)
			{
				this.visuallerpingDice[i] = new CustomizeDice_TemporaryVisualLerpingDice();
			}
			Customize_SelectDice_Controller.DiceSelectOffsetManager = new Customization_DiceHudOffsetManager();
			Customize_SelectDice_Controller.DiceSelectOffsetManager.SetUpForSelectableDice();
			// Doubles the manager's lerp speed for the selectable-dice grid.
			Customize_SelectDice_Controller.DiceSelectOffsetManager.LerpSpeedMultiplier = 2f;
			this.LerpingDiceOffScreen = true;
			CharacterSelect_Customization_OKButton.ActivateNewButton(localplayer);
			this.FocusedHeroPositionController = new Customization_DiceHudOffsetManager();
			this.FocusedHeroPositionController.SetUpForSelectableDice_Hero();
			this.FocusedHeroOrMonster = new GameObject();
			this.FocusedHeroOrMonster.DrawRect = new Rectangle(0, 0, 100, 1010101);
		}
		
		
		/// <summary>
		/// With LerpOffForever false the grid comes back: the flag set here makes
		/// UpdateCustomizeDIceSelect rebuild and lerp it in once the outgoing lerp ends. With true
		/// the flag is left as it is, so a grid that is on screen stays unbuilt-for-return and is
		/// not brought back by this controller.
		/// </summary>
		public void LerpOffDice(bool LerpOffForever)
		{
			Customize_SelectDice_Controller.DiceSelectOffsetManager.BeginLerp(true, false);
			if (!LerpOffForever)
			{
				this.LerpingDiceOffScreen = true;
			}
		}
		
		
		/// <summary>
		/// Must run every frame for the offset to move; IsLerpComplete, which drives rebuilding in
		/// UpdateCustomizeDIceSelect, only changes through this call.
		/// </summary>
		public void UpdateCustomizeLerp(float DeltaTime)
		{
			Customize_SelectDice_Controller.DiceSelectOffsetManager.UpdateLerp(DeltaTime);
		}
		
		
		/// <summary>
		/// Returns true when a grid die was tapped this frame. The lerp state is read before
		/// anything else, so the rebuild at the end uses the state as it was at the start of the
		/// frame.
		/// </summary>
		public bool UpdateCustomizeDIceSelect(float DeltaTime, Player localplayer, int SelectedLocalPlayerID, ref int selectedPetMonsterID, Vector2[] MultiTouchTapArray, Customization_FocuseHeroController FocusedHeroPositionController)
		{
			bool lerpWasComplete = Customize_SelectDice_Controller.DiceSelectOffsetManager.IsLerpComplete();
			bool result = false;
			// Taps are ignored while the grid is leaving the screen, because the dice array may be
			// about to be replaced.
			if (!this.LerpingDiceOffScreen)
			{
				for (int i = 0; i < this.CustomDiceListForSelectedCharacter.Length; i++)
				{
					// Once a die is hit the remaining dice are not tested, so only the first
					// tapped index is selected.
					if (!result)
					{
						result = this.CustomDiceListForSelectedCharacter[i].CheckDiceTaps(MultiTouchTapArray, Customize_SelectDice_Controller.DiceSelectOffsetManager.Offset + DiceOPedia.DicopediaButton.VerticalDiceopediaOffset, false, null, -1);
						// In this tutorial step a tap is cancelled and the loop goes on testing
						// the next dice, so no die becomes selected.
						if (Game1.tutorialmode == ActiveTutorialMode.MenuBuildDice7_WaitingToAssignDIce)
						{
							result = false;
						}
						if (result)
						{
							if (Game1.HeroSelectedForCustomizationRatherThanMonster)
							{
								// Locked dice play no sound but are still selected below; dice
								// with plans to buy or build get the lighter confirm sound, all
								// other unlocked dice the normal select sound.
								if (localplayer.heroes[SelectedLocalPlayerID].battledata.sDiceStatus[i].dicestatus != DiceStatus.Locked)
								{
									if (localplayer.heroes[SelectedLocalPlayerID].battledata.sDiceStatus[i].dicestatus == DiceStatus.PlansAvailableTobuy || localplayer.heroes[SelectedLocalPlayerID].battledata.sDiceStatus[i].dicestatus == DiceStatus.Unlocked_PlansPurchased)
									{
										Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
									}
									else
									{
										Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Select);
									}
								}
							}
							else if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[selectedPetMonsterID].petmonster.battledata.sDiceStatus[i].dicestatus != DiceStatus.Locked)
							{
								if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[selectedPetMonsterID].petmonster.battledata.sDiceStatus[i].dicestatus == DiceStatus.PlansAvailableTobuy || localplayer.heroes[SelectedLocalPlayerID].PetMonsters[selectedPetMonsterID].petmonster.battledata.sDiceStatus[i].dicestatus == DiceStatus.Unlocked_PlansPurchased)
								{
									Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
								}
								else
								{
									Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Select);
								}
							}
							// Clearing every flag before setting the tapped one keeps at most one
							// grid die selected for swapping.
							for (int j = 0; j < this.CustomDiceListForSelectedCharacter.Length; j++)
							{
								this.CustomDiceListForSelectedCharacter[j].DiceSelectedForSwap = false;
							}
							this.CustomDiceListForSelectedCharacter[i].DiceSelectedForSwap = true;
						}
					}
				}
			}
			// Rebuild happens only after the off-screen lerp has ended, so the new dice never
			// appear mid-slide; the return lerp is started before the rebuild, in the same frame.
			if (lerpWasComplete && this.LerpingDiceOffScreen)
			{
				this.LerpingDiceOffScreen = false;
				Customize_SelectDice_Controller.DiceSelectOffsetManager.BeginLerp(false, true);
				// The parameter of type Customization_FocuseHeroController is passed on here, not
				// the field of the same name.
				this.ActivateNewDiceSelectScreen(localplayer, SelectedLocalPlayerID, FocusedHeroPositionController);
			}
			// Animations advance even while the grid is lerping.
			for (int k = 0; k < this.visuallerpingDice.Length; k++)
			{
				this.visuallerpingDice[k].UpdateVisualLerpDice(DeltaTime);
			}
			return result;
		}
		
		
		public void ActivateNewDiceSelectScreen(Player localplayer, int SelectedLocalPlayerID, Customization_FocuseHeroController FocusedHeroPositionController)
		{
			// The grid is rebuilt before the focused-hero controller is told to lerp into
			// DiceSelect mode.
			this.SetUpUnlockableDiceList(localplayer, SelectedLocalPlayerID);
				FocusedHeroPositionController.SetLerp(false, CustomizationMode.DiceSelect, false);
			
		}
		
		/// <summary>
		/// Builds the grid for the edited character and then runs the three flag passes; their
		/// order matters because the purchase check reads statuses that SetUpNewUnlockedDice may
		/// have just changed.
		/// </summary>
		public void SetUpUnlockableDiceList(Player localplayer, int SelectedLocalPlayerID)
		{
			// Dice draw size; the frame behind each die is drawn at three times this.
			float scale = 3f;
			if (Game1.HeroSelectedForCustomizationRatherThanMonster)
			{
				// The hero array is sized before VerifyDice runs, so it follows the list length as
				// it stood before verification.
				this.CustomDiceListForSelectedCharacter = new Dice[localplayer.heroes[SelectedLocalPlayerID].battledata.AvalableBackUpDiceTypesList.Length];
				this.VerifyDice(localplayer.heroes[SelectedLocalPlayerID].battledata);
				int row = 0;
				int column = 0;
				// Grid layout: index i lands in column i % 5 and row i / 5. For example index 7
				// gets column 2, row 1.
				int columnsPerRow = 5;
				for (int i = 0; i < this.CustomDiceListForSelectedCharacter.Length; i++)
				{
					this.CustomDiceListForSelectedCharacter[i] = new Dice(Game1.Rnd, 1, 6, localplayer.heroes[SelectedLocalPlayerID].battledata.AvalableBackUpDiceTypesList[i], localplayer.heroes[SelectedLocalPlayerID].battledata.ElementType);
					this.CustomDiceListForSelectedCharacter[i].vLocation = this.GetGridLocation(column, row);
					this.CustomDiceListForSelectedCharacter[i].scale = scale;
					// Grid dice are shown still, not rolling.
					this.CustomDiceListForSelectedCharacter[i].rolling = false;
					column++;
					if (column == columnsPerRow)
					{
						column = 0;
						row++;
					}
				}
			}
			else
			{
				// When no pet monster has been chosen yet, the one flagged MonsterSelected is
				// taken; if several are flagged the last one wins. The indexing below needs a
				// valid index, so some pet monster must be flagged or already chosen.
				if (CharacterSelect.SelectedPetMonsterControllerID == -1)
				{
					for (int j = 0; j < localplayer.heroes[SelectedLocalPlayerID].PetMonsters.Length; j++)
					{
						if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[j].petmonster.MonsterSelected)
						{
							CharacterSelect.SelectedPetMonsterControllerID = j;
						}
					}
				}
				this.VerifyDice(localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata);
				// The pet monster's back-up list is refreshed from its template before its length
				// is read, so the array below matches the refreshed list.
				localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.CopyBackUpDiceList(localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.TemplateCharacterArrayIndexID);
				int backUpDiceCount = localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.AvalableBackUpDiceTypesList.Length;
				this.CustomDiceListForSelectedCharacter = new Dice[backUpDiceCount];
				int row = 0;
				int column = 0;
				int columnsPerRow = 5;
				for (int k = 0; k < backUpDiceCount; k++)
				{
					this.CustomDiceListForSelectedCharacter[k] = new Dice(Game1.Rnd, 1, 6, localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.AvalableBackUpDiceTypesList[k], localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.ElementType);
					this.CustomDiceListForSelectedCharacter[k].vLocation = this.GetGridLocation(column, row);
					this.CustomDiceListForSelectedCharacter[k].scale = scale;
					this.CustomDiceListForSelectedCharacter[k].rolling = false;
					column++;
					if (column == columnsPerRow)
					{
						column = 0;
						row++;
					}
				}
			}
			this.SetUpNewUnlockedDice(localplayer, SelectedLocalPlayerID);
			this.CheckDiceCanBePurchasedRequirements(localplayer, SelectedLocalPlayerID);
			this.SetUpCustomizableDiceList(localplayer, SelectedLocalPlayerID);
		}
		/// <summary>
		/// Thin wrapper so both branches run the same verification on the edited character's
		/// BattleData.
		/// </summary>
		private void VerifyDice(BattleData battledata)
		{
			battledata.VerifyDice();
		}
		
		/// <summary>
		/// Flags dice whose plan cost in gold is no more than the player's coins. For a hero only
		/// PlansAvailableTobuy dice are checked; for a pet monster every slot is priced without a
		/// status check. Slots not flagged stay false.
		/// </summary>
		public void CheckDiceCanBePurchasedRequirements(Player localplayer, int SelectedLocalPlayerID)
		{
			Customize_SelectDice_Controller.DicePurchaseRequirementsMet = new bool[this.CustomDiceListForSelectedCharacter.Length];
			if (Game1.HeroSelectedForCustomizationRatherThanMonster)
			{
				for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].battledata.AvalableBackUpDiceTypesList.Length; i++)
				{
					if (localplayer.heroes[SelectedLocalPlayerID].battledata.sDiceStatus[i].dicestatus == DiceStatus.PlansAvailableTobuy)
					{
						// The cost depends on both the slot index and the die type, so the same
						// type may cost differently in different slots.
						if (ItemCosts.DiceRecipeCosts.GetDiceRecipeCostinGold(i, localplayer.heroes[SelectedLocalPlayerID].battledata.AvalableBackUpDiceTypesList[i]) <= localplayer.Coins)
						{
							Customize_SelectDice_Controller.DicePurchaseRequirementsMet[i] = true;
						}
					}
				}
				return;
			}
			for (int j = 0; j < localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.AvalableBackUpDiceTypesList.Length; j++)
			{
				if (ItemCosts.DiceRecipeCosts.GetDiceRecipeCostinGold(j, localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.AvalableBackUpDiceTypesList[j]) <= localplayer.Coins)
				{
					Customize_SelectDice_Controller.DicePurchaseRequirementsMet[j] = true;
				}
			}
		}
		/// <summary>
		/// A Locked die whose unlock level is at most the character's current XP level becomes
		/// PlansAvailableTobuy and is flagged as just unlocked. Since the status is written back to
		/// the character, a later rebuild sees PlansAvailableTobuy and leaves the flag false, so
		/// "new" shows only on the first rebuild after the level is reached.
		/// </summary>
		private void SetUpNewUnlockedDice(Player localplayer, int SelectedLocalPlayerID)
		{
			Customize_SelectDice_Controller.DiceJustUnlocked = new bool[this.CustomDiceListForSelectedCharacter.Length];
			if (Game1.HeroSelectedForCustomizationRatherThanMonster)
			{
				for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].battledata.AvalableBackUpDiceTypesList.Length; i++)
				{
					if (DiceUnlockingCalculator.GetDefaultBackUpDiceSlotUnlockLevel(i, Game1.HeroSelectedForCustomizationRatherThanMonster, localplayer.heroes[SelectedLocalPlayerID], -100) <= localplayer.heroes[SelectedLocalPlayerID].battledata.CurrentXPLevel && localplayer.heroes[SelectedLocalPlayerID].battledata.sDiceStatus[i].dicestatus == DiceStatus.Locked)
					{
						Customize_SelectDice_Controller.DiceJustUnlocked[i] = true;
						if (localplayer.heroes[SelectedLocalPlayerID].battledata.sDiceStatus[i].dicestatus == DiceStatus.Locked)
						{
							localplayer.heroes[SelectedLocalPlayerID].battledata.sDiceStatus[i].dicestatus = DiceStatus.PlansAvailableTobuy;
						}
					}
				}
				return;
			}
			for (int j = 0; j < localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.AvalableBackUpDiceTypesList.Length; j++)
			{
				// For a pet monster the unlock level is still computed from the owning hero and
				// the hero-selected flag, but compared with the pet monster's own XP level.
				if (DiceUnlockingCalculator.GetDefaultBackUpDiceSlotUnlockLevel(j, Game1.HeroSelectedForCustomizationRatherThanMonster, localplayer.heroes[SelectedLocalPlayerID], -100) <= localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.CurrentXPLevel && localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.sDiceStatus[j].dicestatus == DiceStatus.Locked)
				{
					Customize_SelectDice_Controller.DiceJustUnlocked[j] = true;
					if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.sDiceStatus[j].dicestatus == DiceStatus.Locked)
					{
						localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.sDiceStatus[j].dicestatus = DiceStatus.PlansAvailableTobuy;
					}
				}
			}
		}
		/// <summary>
		/// X is half the reference screen width plus 110 per column, Y is 192 plus 130 per row. For
		/// example column 2, row 1 gives (ReferenceScreenRes.X / 2 + 220, 322).
		/// </summary>
		private Vector2 GetGridLocation(float Xpos, int YRow)
		{
			float columnSpacing = 110f;
			float rowSpacing = 130f;
			float firstRowY = 192f;
			return new Vector2(Game1.ReferenceScreenRes.X * 0.5f + columnSpacing * Xpos, firstRowY + rowSpacing * YRow);
		}
		/// <summary>
		/// Marks grid dice that already fill an active slot. Slots below
		/// NumberOfDiceLockedToCharacter are skipped, and each remaining slot claims the first
		/// unclaimed grid die of its type. For example, active types [A, A, B, B] with two locked
		/// slots and grid [B, B, C] mark grid dice 0 and 1.
		/// </summary>
		public void SetUpCustomizableDiceList(Player localplayer, int SelectedLocalPlayerID)
		{
			for (int i = 0; i < this.CustomDiceListForSelectedCharacter.Length; i++)
			{
				// Reset first so marks from the previous character or assignment do not persist.
				this.CustomDiceListForSelectedCharacter[i].AlreadyAssignedToActiveDiceList = false;
			}
			if (Game1.HeroSelectedForCustomizationRatherThanMonster)
			{
				for (int j = 0; j < localplayer.heroes[SelectedLocalPlayerID].battledata.ActiveDiceList.Length; j++)
				{
					if (j >= localplayer.heroes[SelectedLocalPlayerID].battledata.NumberOfDiceLockedToCharacter)
					{
						// Lets one slot claim only a single die, so two slots of the same type
						// need two matching grid dice.
						bool spareDiceClaimed = false;
						for (int k = 0; k < this.CustomDiceListForSelectedCharacter.Length; k++)
						{
							if (!spareDiceClaimed && localplayer.heroes[SelectedLocalPlayerID].battledata.ActiveDiceList[j] == this.CustomDiceListForSelectedCharacter[k].dicetype && !this.CustomDiceListForSelectedCharacter[k].AlreadyAssignedToActiveDiceList)
							{
								spareDiceClaimed = true;
								this.CustomDiceListForSelectedCharacter[k].AlreadyAssignedToActiveDiceList = true;
							}
						}
					}
				}
				return;
			}
			for (int l = 0; l < localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.ActiveDiceList.Length; l++)
			{
				if (l >= localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.NumberOfDiceLockedToCharacter)
				{
					bool spareDiceClaimed = false;
					for (int m = 0; m < this.CustomDiceListForSelectedCharacter.Length; m++)
					{
						if (!spareDiceClaimed && localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.ActiveDiceList[l] == this.CustomDiceListForSelectedCharacter[m].dicetype && !this.CustomDiceListForSelectedCharacter[m].AlreadyAssignedToActiveDiceList)
						{
							spareDiceClaimed = true;
							this.CustomDiceListForSelectedCharacter[m].AlreadyAssignedToActiveDiceList = true;
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Only the unlockable grid is drawn; HUDSheet is not used in this path.
		/// </summary>
		public void DrawCustomizeSelectDiceController(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDSheet, SpriteFont GameFont, Game1 Game1Instance, Player localplayer, int SelectedPlayerID, int selectedPetMonsterControllerID, bool HeroSelectedRatherThanMonster)
		{
			this.DrawUnlockableDiceList(pointspritebatch, SpriteSheet, GameFont, Game1Instance, localplayer, SelectedPlayerID, selectedPetMonsterControllerID, HeroSelectedRatherThanMonster);
		}
		
		public void DrawUnlockableDiceList(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Game1 Game1Instance, Player localplayer, int SelectedPlayerID, int SelectedMonsterIDFromPetMonsterControllers, bool HeroSelectedRatherThanMonster)
		{
			// Frame row by status: Locked uses row 2, dice with plans to buy or plans bought use
			// row 1 with an overlay icon, and built dice use row 0 with the die itself. The frame
			// column comes from GetIntAndBoolForDrawingDiceFrame (1 when the die fills a slot,
			// otherwise 0), except that a die selected for swapping forces column 2 in rows 2 and
			// 0.
			for (int i = 0; i < this.CustomDiceListForSelectedCharacter.Length; i++)
			{
				int frameColumn = 0;
				DiceStatus diceStatus = DiceStatus.Locked;
				bool locked = false;
				// Dice of this type are skipped entirely: no frame, no label.
				if (this.CustomDiceListForSelectedCharacter[i].dicetype != DiceType.InactiveDice_LockedForever)
				{
					if (HeroSelectedRatherThanMonster)
					{
						this.GetIntAndBoolForDrawingDiceFrame(localplayer.heroes[SelectedPlayerID].battledata, i, out frameColumn, out locked, out diceStatus);
					}
					else if (SelectedMonsterIDFromPetMonsterControllers > -1)
					{
						this.GetIntAndBoolForDrawingDiceFrame(localplayer.heroes[SelectedPlayerID].PetMonsters[SelectedMonsterIDFromPetMonsterControllers].petmonster.battledata, i, out frameColumn, out locked, out diceStatus);
					}
					if (diceStatus == DiceStatus.Locked)
					{
						if (this.CustomDiceListForSelectedCharacter[i].DiceSelectedForSwap)
						{
							// Frame size is scale * 3 * the screen reduction multiplier; with
							// scale 3 that is nine times the multiplier.
							CharacterSelectIcon.DrawFrame(false, 2, 2, pointspritebatch, SpriteSheet, this.CustomDiceListForSelectedCharacter[i].vLocation + Customize_SelectDice_Controller.DiceSelectOffsetManager.Offset + DiceOPedia.DicopediaButton.VerticalDiceopediaOffset, this.CustomDiceListForSelectedCharacter[i], this.CustomDiceListForSelectedCharacter[i].scale * 3f * Game1.ScreenRationReductionMultiplier.Y);
						}
						else
						{
							CharacterSelectIcon.DrawFrame(false, frameColumn, 2, pointspritebatch, SpriteSheet, this.CustomDiceListForSelectedCharacter[i].vLocation + Customize_SelectDice_Controller.DiceSelectOffsetManager.Offset + DiceOPedia.DicopediaButton.VerticalDiceopediaOffset, this.CustomDiceListForSelectedCharacter[i], this.CustomDiceListForSelectedCharacter[i].scale * 3f * Game1.ScreenRationReductionMultiplier.Y);
						}
					}
					else if (diceStatus == DiceStatus.PlansAvailableTobuy)
					{
						CharacterSelectIcon.DrawFrame(false, frameColumn, 1, pointspritebatch, SpriteSheet, this.CustomDiceListForSelectedCharacter[i].vLocation + Customize_SelectDice_Controller.DiceSelectOffsetManager.Offset + DiceOPedia.DicopediaButton.VerticalDiceopediaOffset, this.CustomDiceListForSelectedCharacter[i], this.CustomDiceListForSelectedCharacter[i].scale * 3f * Game1.ScreenRationReductionMultiplier.Y);
						// The overlay is centred on its own rectangle: origin (13, 12.5) for the
						// 26 by 25 shop icon.
						this.CustomDiceListForSelectedCharacter[i].Draw(pointspritebatch, SpriteSheet, this.CustomDiceListForSelectedCharacter[i].vLocation + Customize_SelectDice_Controller.DiceSelectOffsetManager.Offset + DiceOPedia.DicopediaButton.VerticalDiceopediaOffset, this.CustomDiceListForSelectedCharacter[i].scale, 0f, true, Customize_SelectDice_Controller.PlansInShopRect, CharacterSelect.AlphaOverrideForIcons.fAlpha * 1f, Color.White, new Vector2(Customize_SelectDice_Controller.PlansInShopRect.Width * 0.5f, (float)(Customize_SelectDice_Controller.PlansInShopRect.Height * 0.5f)));
					}
					else if (diceStatus == DiceStatus.Unlocked_PlansPurchased)
					{
						CharacterSelectIcon.DrawFrame(false, frameColumn, 1, pointspritebatch, SpriteSheet, this.CustomDiceListForSelectedCharacter[i].vLocation + Customize_SelectDice_Controller.DiceSelectOffsetManager.Offset + DiceOPedia.DicopediaButton.VerticalDiceopediaOffset, this.CustomDiceListForSelectedCharacter[i], this.CustomDiceListForSelectedCharacter[i].scale * 3f * Game1.ScreenRationReductionMultiplier.Y);
						// Origin here is (13.5, 14): one pixel is taken off the 28-pixel width
						// before halving.
						this.CustomDiceListForSelectedCharacter[i].Draw(pointspritebatch, SpriteSheet, this.CustomDiceListForSelectedCharacter[i].vLocation + Customize_SelectDice_Controller.DiceSelectOffsetManager.Offset + DiceOPedia.DicopediaButton.VerticalDiceopediaOffset, this.CustomDiceListForSelectedCharacter[i].scale, 0f, true, Customize_SelectDice_Controller.PlansPurchasedRect, CharacterSelect.AlphaOverrideForIcons.fAlpha, Color.White, new Vector2((Customize_SelectDice_Controller.PlansPurchasedRect.Width - 1) * 0.5f, (float)(Customize_SelectDice_Controller.PlansPurchasedRect.Height * 0.5f)));
					}
					else
					{
						if (this.CustomDiceListForSelectedCharacter[i].DiceSelectedForSwap)
						{
							CharacterSelectIcon.DrawFrame(false, 2, 0, pointspritebatch, SpriteSheet, this.CustomDiceListForSelectedCharacter[i].vLocation + Customize_SelectDice_Controller.DiceSelectOffsetManager.Offset + DiceOPedia.DicopediaButton.VerticalDiceopediaOffset, this.CustomDiceListForSelectedCharacter[i], this.CustomDiceListForSelectedCharacter[i].scale * 3f * Game1.ScreenRationReductionMultiplier.Y);
						}
						else
						{
							CharacterSelectIcon.DrawFrame(false, frameColumn, 0, pointspritebatch, SpriteSheet, this.CustomDiceListForSelectedCharacter[i].vLocation + Customize_SelectDice_Controller.DiceSelectOffsetManager.Offset + DiceOPedia.DicopediaButton.VerticalDiceopediaOffset, this.CustomDiceListForSelectedCharacter[i], this.CustomDiceListForSelectedCharacter[i].scale * 3f * Game1.ScreenRationReductionMultiplier.Y);
						}
						// Dice unlocked during this rebuild are drawn at half alpha so the "new"
						// label over them stands out.
						float alpharef = 1f;
						if (Customize_SelectDice_Controller.DiceJustUnlocked[i])
						{
							alpharef = 0.5f;
						}
						this.CustomDiceListForSelectedCharacter[i].DrawDice(pointspritebatch, SpriteSheet, GameFont, Customize_SelectDice_Controller.DiceSelectOffsetManager.Offset + DiceOPedia.DicopediaButton.VerticalDiceopediaOffset, alpharef, false, false, Game1Instance, 65f, true);
					}
					// Drawn after the die so the label sits on top of it.
					if (Customize_SelectDice_Controller.DiceJustUnlocked[i])
					{
						Customize_SelectDice_Controller.DrawNewOnDice(i, pointspritebatch, SpriteSheet, GameFont, this.CustomDiceListForSelectedCharacter[i], Customize_SelectDice_Controller.DiceSelectOffsetManager.Offset + DiceOPedia.DicopediaButton.VerticalDiceopediaOffset);
					}
					if (diceStatus == DiceStatus.PlansAvailableTobuy)
					{
						Customize_SelectDice_Controller.DrawCustomTextOnDice(i, GameFont, pointspritebatch, true, false, Customize_SelectDice_Controller.DicePurchaseRequirementsMet[i], this.CustomDiceListForSelectedCharacter[i].vLocation);
					}
					else if (diceStatus == DiceStatus.Unlocked_PlansPurchased)
					{
						Customize_SelectDice_Controller.DrawCustomTextOnDice(i, GameFont, pointspritebatch, false, true, Customize_SelectDice_Controller.DicePurchaseRequirementsMet[i], this.CustomDiceListForSelectedCharacter[i].vLocation);
					}
				}
			}
			// Animations are drawn last, above the grid, and only while the customization screen
			// is in DiceSelect mode, although they keep updating in any mode.
			if (CharacterSelect.customizationController.customizationMode == CustomizationMode.DiceSelect)
			{
				for (int j = 0; j < this.visuallerpingDice.Length; j++)
				{
					this.visuallerpingDice[j].DrawVisualLerpDice(pointspritebatch, SpriteSheet);
				}
			}
		}
		/// <summary>
		/// The label is drawn only when dice customization is enabled and no tutorial is running. A
		/// dark box 53 by 30 pixels is drawn from the white-pixel rectangle at (-54, -55) from the
		/// die, then the localized text at (-50, -50), in goldenrod scaled by the fast flashing
		/// value so it pulses.
		/// </summary>
		internal static void DrawNewOnDice(int DiceIndex, SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Dice dice, Vector2 Offset)
		{
			if (!Game1.Feature_Customization_DiceCustomizationDisabled && Game1.tutorialmode == ActiveTutorialMode.None)
			{
				Vector3 goldenrod = BasicFunctions.ConvertXNAColourToVector3(Color.Goldenrod);
				dice.Draw(pointspritebatch, SpriteSheet, dice.vLocation + Offset + new Vector2(-54f, -55f), new Vector2(53f, 30f), 0f, true, Game1.WhitePixelRect, 0.9f, new Color(30, 30, 30), new Vector2(0f, 0f));
				TextFunctions.DrawTextWithDropShadow(Localization.GetText(1047), 3f, dice.vLocation + Offset + new Vector2(-50f, -50f), new Color(goldenrod.X * CharacterSelect.FastFlashingForSelect.fRed, goldenrod.Y * CharacterSelect.FastFlashingForSelect.fRed, goldenrod.Z * CharacterSelect.FastFlashingForSelect.fRed), 1f, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);
			}
		}
		/// <summary>
		/// Draws two localized lines beside a grid die, at (40, 5) and (40, 30) from its grid
		/// position plus the shared offsets. BuildDice selects the second pair of texts. When
		/// ReadyForAction is true the text is goldenrod, pulsing with the mid flashing value at
		/// alpha 1; otherwise it is plain white at alpha 0.4.
		/// </summary>
		internal static void DrawCustomTextOnDice(int DiceIndex, SpriteFont GameFont, SpriteBatch pointspritebatch, bool NewPlansAvailable, bool BuildDice, bool ReadyForAction, Vector2 _vLocation)
		{
			string upperText = Localization.GetText(1039);
			string lowerText = Localization.GetText(1040);
			if (BuildDice)
			{
				upperText = Localization.GetText(1041);
				lowerText = Localization.GetText(1042);
			}
			Vector3 textColour = new Vector3(1f, 1f, 1f);
			float cInflateAlphaOffset = 0.4f;
			float brightness = 1f;
			if (ReadyForAction)
			{
				cInflateAlphaOffset = 1f;
				textColour = BasicFunctions.ConvertXNAColourToVector3(Color.Goldenrod);
				brightness = CharacterSelect.MidFlashingForSelect.fRed;
			}
			TextFunctions.DrawTextWithDropShadow(upperText, 2.3f, _vLocation + Customize_SelectDice_Controller.DiceSelectOffsetManager.Offset + new Vector2(40f, 5f) + DiceOPedia.DicopediaButton.VerticalDiceopediaOffset, new Color(textColour.X * brightness, textColour.Y * brightness, textColour.Z * brightness), cInflateAlphaOffset, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, true);
			TextFunctions.DrawTextWithDropShadow(lowerText, 2.3f, _vLocation + Customize_SelectDice_Controller.DiceSelectOffsetManager.Offset + new Vector2(40f, 30f) + DiceOPedia.DicopediaButton.VerticalDiceopediaOffset, new Color(textColour.X * brightness, textColour.Y * brightness, textColour.Z * brightness), cInflateAlphaOffset, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, true);
		}
		/// <summary>
		/// Clears swap selection on every grid die; the active-slot dice in PrimaryDiceList are
		/// left as they are.
		/// </summary>
		public void DeselectDice()
		{
			for (int i = 0; i < this.CustomDiceListForSelectedCharacter.Length; i++)
			{
				this.CustomDiceListForSelectedCharacter[i].DiceSelectedForSwap = false;
			}
		}
		
		
		/// <summary>
		/// Puts the selected grid die into an active slot. The slot index comes from the
		/// swap-button mapping of the last pressed button, replacing the value found by
		/// GetSelectedDiceIndexes; the grid die is the one flagged DiceSelectedForSwap. On return
		/// SelectedPrimaryDice holds that slot index.
		/// </summary>
		public void AssignNewDice(Dice[] PrimaryDiceList, Player localplayer, int SelectedLocalPlayerID, int SelectedPetMonsterControllerID, int ButtonIndexPressed, bool PutDiceRatherThanSwap, out int SelectedPrimaryDice)
		{
			SelectedPrimaryDice = -1;
			int SelectedSecondaryDice = -1;
			int outgoingDiceIndex = -1;
			this.GetSelectedDiceIndexes(PrimaryDiceList, out SelectedPrimaryDice, out SelectedSecondaryDice);
			SelectedPrimaryDice = Customization_DiceSwapButtons.IDofDiceinChatracterListForThisButtonID[Customization_DiceSwapButtons.LastButtonPressed];
			int lockedDiceCount;
			if (Game1.HeroSelectedForCustomizationRatherThanMonster)
			{
				lockedDiceCount = localplayer.heroes[SelectedLocalPlayerID].battledata.NumberOfDiceLockedToCharacter;
			}
			else
			{
				lockedDiceCount = localplayer.heroes[SelectedLocalPlayerID].PetMonsters[SelectedPetMonsterControllerID].petmonster.battledata.NumberOfDiceLockedToCharacter;
			}
			if (Game1.HeroSelectedForCustomizationRatherThanMonster)
			{
				// Finds the grid die already in the target slot; if several match the last wins,
				// and it stays -1 when the slot is empty. A swap (PutDiceRatherThanSwap false)
				// needs a die in the slot, since the index is used below.
				for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].battledata.sDiceStatus.Length; i++)
				{
					if (localplayer.heroes[SelectedLocalPlayerID].battledata.sDiceStatus[i].SlotAssignedTo == SelectedPrimaryDice)
					{
						outgoingDiceIndex = i;
					}
				}
			}
			else
			{
				for (int j = 0; j < localplayer.heroes[SelectedLocalPlayerID].PetMonsters[SelectedPetMonsterControllerID].petmonster.battledata.sDiceStatus.Length; j++)
				{
					if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[SelectedPetMonsterControllerID].petmonster.battledata.sDiceStatus[j].SlotAssignedTo == SelectedPrimaryDice)
					{
						outgoingDiceIndex = j;
					}
				}
			}
			bool lerpStarted = false;
			// On a swap the die leaving the slot is animated first, between the slot die and its
			// grid die, before the incoming animation is started.
			if (!PutDiceRatherThanSwap)
			{
				for (int k = 0; k < this.visuallerpingDice.Length; k++)
				{
					if (!lerpStarted)
					{
						lerpStarted = this.visuallerpingDice[k].SetUpNewLerpingDice(PrimaryDiceList[SelectedPrimaryDice], this.CustomDiceListForSelectedCharacter[outgoingDiceIndex]);
					}
				}
			}
			// Reset so the incoming animation also takes the first free pool entry.
			lerpStarted = false;
			for (int l = 0; l < this.visuallerpingDice.Length; l++)
			{
				if (!lerpStarted)
				{
					lerpStarted = this.visuallerpingDice[l].SetUpNewLerpingDice(this.CustomDiceListForSelectedCharacter[SelectedSecondaryDice], PrimaryDiceList[SelectedPrimaryDice]);
				}
			}
			if (Game1.HeroSelectedForCustomizationRatherThanMonster)
			{
				// The chosen grid die is bound to the slot, the outgoing die is released to -1 on
				// a swap, and the active list is then rebuilt from these statuses; the rebuild
				// must come after both writes.
				localplayer.heroes[SelectedLocalPlayerID].battledata.sDiceStatus[SelectedSecondaryDice].SlotAssignedTo = SelectedPrimaryDice;
				if (!PutDiceRatherThanSwap)
				{
					localplayer.heroes[SelectedLocalPlayerID].battledata.sDiceStatus[outgoingDiceIndex].SlotAssignedTo = -1;
				}
				localplayer.heroes[SelectedLocalPlayerID].battledata.SetActiveDiceList_FourTypes_FromDiceStatus();
			}
			else
			{
				localplayer.heroes[SelectedLocalPlayerID].PetMonsters[SelectedPetMonsterControllerID].petmonster.battledata.sDiceStatus[SelectedSecondaryDice].SlotAssignedTo = SelectedPrimaryDice;
				if (!PutDiceRatherThanSwap)
				{
					localplayer.heroes[SelectedLocalPlayerID].PetMonsters[SelectedPetMonsterControllerID].petmonster.battledata.sDiceStatus[outgoingDiceIndex].SlotAssignedTo = -1;
				}
				localplayer.heroes[SelectedLocalPlayerID].PetMonsters[SelectedPetMonsterControllerID].petmonster.battledata.SetActiveDiceList_FourTypes_FromDiceStatus();
			}
			// The slot die gets a fade via SetAlpha unless the slot has become empty.
			if (PrimaryDiceList[SelectedPrimaryDice].dicetype != DiceType.EmptySlot)
			{
				PrimaryDiceList[SelectedPrimaryDice].SetAlpha(false, 5f, 0f, 1f);
			}
		}
		
		/// <summary>
		/// Each output is the last flagged index in its list, or -1 when none is flagged.
		/// </summary>
		private void GetSelectedDiceIndexes(Dice[] PrimaryDiceList, out int SelectedPrimaryDice, out int SelectedSecondaryID)
		{
			SelectedPrimaryDice = -1;
			SelectedSecondaryID = -1;
			for (int i = 0; i < PrimaryDiceList.Length; i++)
			{
				if (PrimaryDiceList[i].DiceSelectedForSwap)
				{
					SelectedPrimaryDice = i;
				}
			}
			for (int j = 0; j < this.CustomDiceListForSelectedCharacter.Length; j++)
			{
				if (this.CustomDiceListForSelectedCharacter[j].DiceSelectedForSwap)
				{
					SelectedSecondaryID = j;
				}
			}
		}
		
		
		/// <summary>
		/// Empties the active slot mapped to swap button 0: the grid die bound to it becomes
		/// Unlocked_And_Built and unbound, the active list is rebuilt, the slot die's type becomes
		/// EmptySlot, and one animation is started between the slot die and that grid die.
		/// </summary>
		public void UnassignActiveDice(Dice[] PrimaryDiceList, Player localplayer, int SelectedLocalPlayerID, int SelectedPetMonsterControllerID)
		{
			int SelectedPrimaryDice = -1;
			int spareDiceIndex = -1;
			int lockedDiceCount = 0;
			this.GetSelectedDiceIndexes(PrimaryDiceList, out SelectedPrimaryDice, out spareDiceIndex);
			// The spare index from GetSelectedDiceIndexes is kept only if no status below is bound
			// to this slot.
			SelectedPrimaryDice = Customization_DiceSwapButtons.IDofDiceinChatracterListForThisButtonID[0];
			if (Game1.HeroSelectedForCustomizationRatherThanMonster)
			{
				for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].battledata.sDiceStatus.Length; i++)
				{
					if (localplayer.heroes[SelectedLocalPlayerID].battledata.sDiceStatus[i].SlotAssignedTo == SelectedPrimaryDice)
					{
						spareDiceIndex = i;
					}
				}
				localplayer.heroes[SelectedLocalPlayerID].battledata.sDiceStatus[spareDiceIndex].dicestatus = DiceStatus.Unlocked_And_Built;
				localplayer.heroes[SelectedLocalPlayerID].battledata.sDiceStatus[spareDiceIndex].SlotAssignedTo = -1;
				localplayer.heroes[SelectedLocalPlayerID].battledata.SetActiveDiceList_FourTypes_FromDiceStatus();
				lockedDiceCount = localplayer.heroes[SelectedLocalPlayerID].battledata.NumberOfDiceLockedToCharacter;
			}
			else
			{
				// The search uses CharacterSelect.SelectedPetMonsterControllerID while the writes
				// use the parameter, so both must name the same pet monster.
				for (int j = 0; j < localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.sDiceStatus.Length; j++)
				{
					if (localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster.battledata.sDiceStatus[j].SlotAssignedTo == SelectedPrimaryDice)
					{
						spareDiceIndex = j;
					}
				}
				localplayer.heroes[SelectedLocalPlayerID].PetMonsters[SelectedPetMonsterControllerID].petmonster.battledata.sDiceStatus[spareDiceIndex].dicestatus = DiceStatus.Unlocked_And_Built;
				localplayer.heroes[SelectedLocalPlayerID].PetMonsters[SelectedPetMonsterControllerID].petmonster.battledata.sDiceStatus[spareDiceIndex].SlotAssignedTo = -1;
				localplayer.heroes[SelectedLocalPlayerID].PetMonsters[SelectedPetMonsterControllerID].petmonster.battledata.SetActiveDiceList_FourTypes_FromDiceStatus();
				lockedDiceCount = localplayer.heroes[SelectedLocalPlayerID].PetMonsters[SelectedPetMonsterControllerID].petmonster.battledata.NumberOfDiceLockedToCharacter;
			}
			// Set after the BattleData update, so the shown slot and the rebuilt active list agree
			// before the animation starts.
			PrimaryDiceList[SelectedPrimaryDice].dicetype = DiceType.EmptySlot;
			bool lerpStarted = false;
			for (int k = 0; k < this.visuallerpingDice.Length; k++)
			{
				if (!lerpStarted)
				{
					lerpStarted = this.visuallerpingDice[k].SetUpNewLerpingDice(PrimaryDiceList[SelectedPrimaryDice], this.CustomDiceListForSelectedCharacter[spareDiceIndex]);
				}
			}
		}
		/// <summary>
		/// Outputs the status, a frame column of 1 when the die fills an active slot and 0
		/// otherwise, and Locked. An assigned die returns early with Locked false; an unassigned
		/// die reports Locked only when its status is Locked.
		/// </summary>
		private void GetIntAndBoolForDrawingDiceFrame(BattleData battledata, int X, out int Normal_InDiceList_HotSelected, out bool Locked, out DiceStatus dicestatus)
		{
			Locked = false;
			dicestatus = battledata.sDiceStatus[X].dicestatus;
			Normal_InDiceList_HotSelected = 0;
			if (battledata.sDiceStatus[X].SlotAssignedTo > -1)
			{
				Normal_InDiceList_HotSelected = 1;
				return;
			}
			if (battledata.sDiceStatus[X].dicestatus != DiceStatus.Unlocked_PlansPurchased && battledata.sDiceStatus[X].dicestatus != DiceStatus.Unlocked_PlansPurchased && battledata.sDiceStatus[X].dicestatus == DiceStatus.Locked)
			{
				Locked = true;
			}
		}
	}
}
