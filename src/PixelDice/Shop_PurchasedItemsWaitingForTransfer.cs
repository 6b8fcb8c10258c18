/*
 * Holds the run items bought in the shop as static flags and levels on Player, and applies them to
 * a battle round. It also provides the two-button confirm/cancel prompt and the start button used
 * by shop screens. PurchaseItem sets those Player values and sends the purchase to Metrics.
 * ApplyItemEffects later reads the same values to scale, protect and redistribute the round's XP
 * for the hero and its assigned pets, and ResetItems clears the per-run flags.
 * Shop_Purchase_CancelButtons builds its button pair in setUpNewPurchaseCancel, which must run
 * before its other setup methods, then reports taps and the back button through
 * UpdateShop_Purchase_CancelButtons.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine;
using SEngine.Localization;
using SEngine.Rendering;

namespace PixelDice
{
	class Shop_PurchasedItemsWaitingForTransfer
	{
		internal static int XPBonusLevel;
		/// <summary>
		/// Written by the XP focus effect: 0 when the hero won the pooled XP, otherwise the winning
		/// pet's index in PetMonsters plus one. It keeps its old value between focus draws.
		/// </summary>
		internal static int MonsterIndexForFocus;
		internal static List<int> ShieldIndexes;

		/// <summary>
		/// Clears only the per-run item effects. Upgrade levels, stored phoenix items and building
		/// pieces are left alone, so they carry across resets.
		/// </summary>
		internal static void ResetItems()
		{
			MonsterIndexForFocus = 0;
			Player.ShopItems_CurrentXPMultiplierItemLevel = 0;
			Player.ShopItems_MonsterCatcherActive = false;
			Player.ShopItems_XPFocusActive = false;
			Player.ShopItems_XPShieldActive = false;

		}

		/// <summary>
		/// Gives the catcher's capture bonus: 0 with no active catcher, otherwise the catcher
		/// upgrade level plus one. For example, upgrade level 2 gives 3.
		/// </summary>
		internal static int GetOverrollValueForCapture()
		{
			int ReturnValue = 0;

			if (Player.ShopItems_MonsterCatcherActive)//Number of physical items, ie max +3
				ReturnValue = Player.ShopItems_MonsterCatcher_UpgradeLevelLevel + 1;

			return ReturnValue;
		}

		/// <summary>
		/// Effects run in a fixed order. The multiplier scales XP first, then the shield revives
		/// fallen party pets, then the focus pools the already-scaled XP. Because the shield sets
		/// health to 1 before the focus pass, revived pets count as alive there and join both the
		/// pool and the draw. Party slots holding -1 are empty and are skipped throughout.
		/// </summary>
		internal static void ApplyItemEffects(Hero hero)
		{
			//Goes in hero XpCalcs , to effect everything
			if (Player.ShopItems_CurrentXPMultiplierItemLevel > 0)
			{
				// Stays 1 for any level above 3, so such a level leaves XP unchanged. Products are
				// truncated to int: 25 XP at a bonus of 1.5 becomes 37.
				float overAllMultipleXPIncrease = 1;

				if (Player.ShopItems_CurrentXPMultiplierItemLevel == 1)
					overAllMultipleXPIncrease = GameBalanceStats.XPBonusL1;
				else if (Player.ShopItems_CurrentXPMultiplierItemLevel == 2)
					overAllMultipleXPIncrease = GameBalanceStats.XPBonusL2;
				else if (Player.ShopItems_CurrentXPMultiplierItemLevel == 3)
					overAllMultipleXPIncrease = GameBalanceStats.XPBonusL3;

				hero.battledata.NewXPEarnedThisRound = (int)(hero.battledata.NewXPEarnedThisRound * overAllMultipleXPIncrease);

				// The same multiplier goes to every filled party slot, whatever the pet's health.
				for (int i = 0; i < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
					if (hero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
					{
						hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.NewXPEarnedThisRound = (int)(hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.NewXPEarnedThisRound * overAllMultipleXPIncrease);
					}
			}

			// Any assigned pet at or below zero health is set back to 1 health; living pets are
			// not touched.
			if (Player.ShopItems_XPShieldActive)
			{
				for (int i = 0; i < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
					if (hero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1)
						if (hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Health <= 0)
						{
							hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Health = 1;
						}
			}

			if (Player.ShopItems_XPFocusActive)
			{
				// LevelCountingVariable counts how many further members tie at the lowest level
				// after the first one found. SomeoneCheatingStartingXpLevelXD builds the pool: the
				// hero's XP plus that of every living assigned pet.
				int LevelCountingVariable = 0;

				int FindLowestLevelValueForEquivelent = hero.battledata.CurrentXPLevel;
				int SomeoneCheatingStartingXpLevelXD = hero.battledata.NewXPEarnedThisRound;

				//loop through to see count and see the lowest matching
				for (int i = 0; i < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
					if (hero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1 && hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Health > 0)
					{
						SomeoneCheatingStartingXpLevelXD += hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.NewXPEarnedThisRound;

						// A strictly lower level restarts the tie count at 0, with this pet as the
						// first member; an equal level adds one. Because the hero is scanned
						// first, the final count is the number of tied members minus one.
						if (hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.CurrentXPLevel < FindLowestLevelValueForEquivelent)
						{
							FindLowestLevelValueForEquivelent = hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.CurrentXPLevel;
							LevelCountingVariable = 0;
						}
						else if (hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.CurrentXPLevel == FindLowestLevelValueForEquivelent)
						{
							LevelCountingVariable += 1;
						}

					}

				int CaptureIndexLowestCount = 0;

				// The draw picks which tied member wins, 0 being the first in hero-then-party
				// order. Example: the hero is level 5 with 10 XP, and pets A and B are both level
				// 3 with 20 and 30 XP. The pool is 60, the lowest level is 3 and the count is 1,
				// so a draw of 0 gives A all 60 XP and a draw of 1 gives it to B. With no tie the
				// draw is skipped and the single lowest member wins.
				if (LevelCountingVariable > 0)
					CaptureIndexLowestCount = Game1.Rnd.Next(0, LevelCountingVariable + 1);

				// The hero's own XP is cleared before the hand-out. If the hero is at the lowest
				// level it is tied member 0; once it wins, the counter drops to -1 so no later pet
				// can match.
				hero.battledata.NewXPEarnedThisRound = 0;
				if (hero.battledata.CurrentXPLevel == FindLowestLevelValueForEquivelent)
				{
					if (CaptureIndexLowestCount == 0)
					{
						MonsterIndexForFocus = 0;
						hero.battledata.NewXPEarnedThisRound = SomeoneCheatingStartingXpLevelXD;
						CaptureIndexLowestCount -= 1;
					}
					else
					{
						CaptureIndexLowestCount -= 1;
					}
				}

				// Every living assigned pet has its XP zeroed, and each one at the lowest level
				// counts the draw down; the pet that reaches 0 receives the whole pool. Pets still
				// at zero health are neither pooled nor zeroed, so they keep their scaled XP.
				for (int i = 0; i < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
					if (hero.PetMonstersAssignToParty_IndexFromPetMonsters[i] > -1 && hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.Health > 0)
					{
						hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.NewXPEarnedThisRound = 0;

						if (hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.CurrentXPLevel == FindLowestLevelValueForEquivelent)
						{
							if (CaptureIndexLowestCount == 0)
							{
								// Stored as index plus one so that 0 can stand for the hero.
								MonsterIndexForFocus = hero.PetMonstersAssignToParty_IndexFromPetMonsters[i] + 1;
								hero.PetMonsters[hero.PetMonstersAssignToParty_IndexFromPetMonsters[i]].petmonster.battledata.NewXPEarnedThisRound = SomeoneCheatingStartingXpLevelXD;
								CaptureIndexLowestCount -= 1;
							}
							else
							{
								CaptureIndexLowestCount -= 1;
							}
						}

					}

			}
		}



		/// <summary>
		/// Applies one bought item to the static Player state and reports it to Metrics together
		/// with Cost. Cost is only passed on to Metrics; nothing is charged here. Button types not
		/// listed do nothing.
		/// </summary>
		internal static void PurchaseItem(Player localplayer, ShopButtonType buttontype, int Cost)
		{
			if (buttontype == ShopButtonType.XPBoostSmall)
			{
				// XP boosts only ever raise the level. Small applies at level 0 or 1, medium at 0
				// or 1, and large at 0 to 2. When a boost is refused, nothing changes and no
				// metric is sent. Buying small again at level 1 still sends a metric.
				if (Player.ShopItems_CurrentXPMultiplierItemLevel <= 1)
				{
					Player.ShopItems_CurrentXPMultiplierItemLevel = 1;

					Metrics.purchase_upgrade.Set_purchase_upgrade(ShopButtonType.XPBoostSmall, Cost, localplayer);
				}
			}
			else if (buttontype == ShopButtonType.XPBoostMedium)
			{
				if (Player.ShopItems_CurrentXPMultiplierItemLevel <= 1)
				{
					Player.ShopItems_CurrentXPMultiplierItemLevel = 2;

					Metrics.purchase_upgrade.Set_purchase_upgrade(ShopButtonType.XPBoostMedium, Cost, localplayer);
				}
			}
			else if (buttontype == ShopButtonType.XPBoostLarge)
			{
				if (Player.ShopItems_CurrentXPMultiplierItemLevel <= 2)
				{
					Player.ShopItems_CurrentXPMultiplierItemLevel = 3;

					Metrics.purchase_upgrade.Set_purchase_upgrade(ShopButtonType.XPBoostLarge, Cost, localplayer);
				}
			}
			else if (buttontype == ShopButtonType.MonsterCatcher)
			{
				// The items from here on always apply. Catcher, focus and shield set flags, while
				// phoenix items, the two upgrade levels and building pieces are counters that go
				// up by one per purchase.
				Player.ShopItems_MonsterCatcherActive = true;

				Metrics.purchase_upgrade.Set_purchase_upgrade(ShopButtonType.MonsterCatcher, Cost, localplayer);
			}
			else if (buttontype == ShopButtonType.XPFocus)
			{
				Player.ShopItems_XPFocusActive = true;

				Metrics.purchase_upgrade.Set_purchase_upgrade(ShopButtonType.XPFocus, Cost, localplayer);
			}
			else if (buttontype == ShopButtonType.XPShield)
			{
				Player.ShopItems_XPShieldActive = true;

				Metrics.purchase_upgrade.Set_purchase_upgrade(ShopButtonType.XPShield, Cost, localplayer);
			}
			else if (buttontype == ShopButtonType.PheonixUp)
			{
				Player.ShopItems_PhoenixUpItemsStored += 1;

				Metrics.purchase_upgrade.Set_purchase_upgrade(ShopButtonType.PheonixUp, Cost, localplayer);
			}
			else if (buttontype == ShopButtonType.PheonixUp_Upgrade)
			{
				Player.ShopItems_PheonixUp_UpgradeLevelLevel += 1;

				Metrics.purchase_upgrade.Set_purchase_upgrade(ShopButtonType.PheonixUp_Upgrade, Cost, localplayer);
			}
			else if (buttontype == ShopButtonType.MonsterCatcherUpgrade)
			{
				Player.ShopItems_MonsterCatcher_UpgradeLevelLevel += 1;

				Metrics.purchase_upgrade.Set_purchase_upgrade(ShopButtonType.MonsterCatcherUpgrade, Cost, localplayer);
			}
			else if (buttontype == ShopButtonType.BuildingMaterials)
			{
				Player.NumberOfBuildingPiecesStored += 1;

				Metrics.purchase_upgrade.Set_purchase_upgrade(ShopButtonType.BuildingMaterials, Cost, localplayer);
			}
		}

	}

	/// <summary>
	/// Two FramedButtons shown as a modal prompt: index 0 is the confirm or buy button and index 1
	/// is the cancel button. Most setup methods only restyle or move them. The ButtonResult a
	/// button reports changes only in SetToOneBuyButton with OverrideToOK.
	/// </summary>
	class Shop_Purchase_CancelButtons
	{
		FramedButton[] fbuttons;
		public static bool isPurchasingOverlay;//Carry this over to prevent clicking behind
		/// <summary>
		/// Static, so while it is true the back button is ignored by every prompt instance.
		/// </summary>
		public static bool blockBackButton;
		/// <summary>
		/// Chooses which index the back button presses: false maps it to 1, true to 0.
		/// </summary>
		bool reverseYesNo;

		/// <summary>
		/// Must be called first, because it allocates the button pair that the other setup methods
		/// write into. Confirm sits 88 units right of centre and cancel 88 units left, both at
		/// ButtHeight. Without enough money, or with ForceToIAP, the confirm button keeps its
		/// confirm result but gets another label and plain white colours instead of green.
		/// </summary>
		public void setUpNewPurchaseCancel(bool HasEnoughMoney_Yo_MyCashIsAllFly_AndIGotTheMoMoneyYall, bool BuyingPheonix, Player localplayer, float ButtHeight = 680, bool ForceToIAP = false)
		{
			isPurchasingOverlay = true;
			fbuttons = new FramedButton[2];

			fbuttons[0] = new FramedButton(ButtonResult.PurchaseScreeb_Confirm, new Vector2(Game1.ReferenceScreenRes.X * 0.5f + 88f, ButtHeight), false, 0, 1f, true, 0, false, false, false, false, localplayer);
			fbuttons[0].GoldenFlashingText = true;
			fbuttons[0].scale = 3f;
			fbuttons[0].DrawRect.Width = 50;
			fbuttons[0].SetButtonType(false);
			fbuttons[0].SetAllColours(.4f, .8f, .4f);
			if (BuyingPheonix)
				fbuttons[0].SetButtonText(false, Localization.GetText(1349), "");
			else
				fbuttons[0].SetButtonText(false, Localization.GetText(1349), "");

			fbuttons[1] = new FramedButton(ButtonResult.PurchaseScreen_Cancel, new Vector2(Game1.ReferenceScreenRes.X * 0.5f - 88f, ButtHeight), false, 0, 1f, true, 0, false, false, false, false, localplayer);
			fbuttons[1].scale = 3f;
			fbuttons[1].DrawRect.Width = 50;
			fbuttons[1].SetButtonType(false);
			fbuttons[1].SetToError();
			fbuttons[1].SetButtonText(false, Localization.GetText(1351), "");

			if (!HasEnoughMoney_Yo_MyCashIsAllFly_AndIGotTheMoMoneyYall | ForceToIAP)
			{
				fbuttons[0].SetButtonText(false, Localization.GetText(1352), "");
				fbuttons[0].SetButtonType(false);
				fbuttons[0].SetAllColours(1f, 1, 1);
			}

			fbuttons[0].enabled = true;
			fbuttons[1].enabled = true;

			if (ForceToIAP == true)
				fbuttons[0].buttonresult = ButtonResult.PurchaseScreeb_Confirm;
		}

		/// <summary>
		/// Relies on fbuttons[0] already being built, and collapses the prompt to that one centred
		/// button.
		/// </summary>
		public void SetForTowerCompleteScreen(Player localplayer)
		{
			SetToOneBuyButton(localplayer);

			fbuttons[0].SetButtonText(false, Localization.GetText(1949), "");
		}

		/// <summary>
		/// Rebuilds the pair in the wide tips layout, then colours the cancel button green with its
		/// own label. It still reports PurchaseScreen_Cancel.
		/// </summary>
		public void SetForBuyFrozenDiceScreen(Player localplayer)
		{
			SetForTipsScreen(localplayer);

			fbuttons[0].SetButtonText(false, TransitionalText.FreezeMoreButton, " ");
			fbuttons[1].SetToGreen();
			fbuttons[1].enabled = true;
			fbuttons[1].SetButtonText(false, Localization.GetText(1949), " ");
		}

		public void SetForRiskyTowerContinueScreen(Player localplayer)
		{
			SetForTipsScreen(localplayer);

			fbuttons[0].SetButtonText(false, Localization.GetText(1947), " ");
			fbuttons[1].SetToError();
			fbuttons[1].enabled = true;
			fbuttons[1].SetButtonText(false, Localization.GetText(1948), " ");
		}

		/// <summary>
		/// Replaces both buttons in the existing array with wider ones (120 instead of 50), placed
		/// 208 units either side of centre at height 680. The array must therefore already exist.
		/// </summary>
		public void SetForTipsScreen(Player localplayer)
		{
			float y;
			y = 680;

			fbuttons[0] = new FramedButton(ButtonResult.PurchaseScreeb_Confirm, new Vector2(Game1.ReferenceScreenRes.X * 0.5f + 208f, y), false, 0, 1f, true, 0, false, false, false, false, localplayer);
			fbuttons[0].scale = 3f;
			fbuttons[0].DrawRect.Width = 120;
			fbuttons[0].SetButtonText(false, Localization.GetText(307), " ");

			fbuttons[1] = new FramedButton(ButtonResult.PurchaseScreen_Cancel, new Vector2(Game1.ReferenceScreenRes.X * 0.5f - 208f, y), false, 0, 1f, true, 0, false, false, false, false, localplayer);
			fbuttons[1].scale = 3f;
			fbuttons[1].DrawRect.Width = 120;
			fbuttons[1].SetButtonText(false, Localization.GetText(308), " ");

		}

		/// <summary>
		/// Relabels and restyles both buttons as a plain confirm/cancel pair and stops any
		/// flashing. Their ButtonResults are unchanged.
		/// </summary>
		public void SwapButtonsToConfirmCancel()
		{
			fbuttons[0].SetButtonText(false, Localization.GetText(1017), "");
			fbuttons[0].SetButtonType(true);
			fbuttons[0].SetAllColours(1f, 1, 1);
			fbuttons[0].GoldenFlashingText = false;
			fbuttons[0].FlashingText = false;

			fbuttons[1].SetButtonText(false, Localization.GetText(1014), "");
			fbuttons[1].SetButtonType(true);
			fbuttons[1].SetAllColours(1f, 1, 1);
			fbuttons[1].GoldenFlashingText = false;
			fbuttons[1].FlashingText = false;
		}

		public void SetTioTradeUp()
		{
			fbuttons[0].SetButtonText(false, Localization.GetText(2014), "");
			fbuttons[0].SetButtonType(true);
			fbuttons[0].SetAllColours(1f, 1, 1);
			fbuttons[0].SetToGreen();
			fbuttons[0].GoldenFlashingText = false;
			fbuttons[0].FlashingText = false;

			fbuttons[1].SetButtonText(false, Localization.GetText(1014), "");
			fbuttons[1].SetButtonType(true);
			fbuttons[1].SetAllColours(1f, 1, 1);
			fbuttons[1].GoldenFlashingText = false;
			fbuttons[1].FlashingText = false;
		}

		/// <summary>
		/// Replaces the cancel button with one parked at -100000 on both axes. It centres the
		/// confirm button by setting all four of its X location fields. With OverrideToOK the lone
		/// button reads OK and reports PurchaseScreen_Cancel, so pressing it dismisses the prompt.
		/// </summary>
		public void SetToOneBuyButton(Player localplayer, bool OverrideToOK = false)
		{
			fbuttons[1] = new FramedButton(ButtonResult.PurchaseScreen_Cancel, new Vector2(-100000f, -100000f), false, 0, 1f, true, 0, false, false, false, false, localplayer);
			fbuttons[0].TargetLocation.X = Game1.ReferenceScreenRes.X * 0.5f;
			fbuttons[0].ActiveTargetLocation.X = Game1.ReferenceScreenRes.X * 0.5f;
			fbuttons[0].OriginalLocation.X = Game1.ReferenceScreenRes.X * 0.5f;
			fbuttons[0].vLocation.X = Game1.ReferenceScreenRes.X * 0.5f;

			if (OverrideToOK)
			{
				fbuttons[0].SetButtonText(false, Localization.GetText(1017), "");
				fbuttons[0].SetButtonType(true);
				fbuttons[0].SetAllColours(1f, 1, 1);
				fbuttons[0].buttonresult = ButtonResult.PurchaseScreen_Cancel;
			}
		}

		/// <summary>
		/// Toggling twice restores the default. Only the back-button mapping changes, not the
		/// layout.
		/// </summary>
		public void ReverseYesNoButtons()
		{
			reverseYesNo = !reverseYesNo;
		}



		/// <summary>
		/// Buttons update in index order, and once one is pressed the later ones are not updated
		/// that frame. A back press counts as pressing the cancel index when that button exists and
		/// is enabled, its vertical offset from its target is at most 100, and blockBackButton is
		/// clear. Any press clears BackbuttonPressed so the same press is not handled again, and
		/// btnr takes the pressed button's result.
		/// </summary>
		public bool UpdateShop_Purchase_CancelButtons(Vector2[] MultiTouchTapArray, float DeltaTime, out ButtonResult btnr, Player localplayer, Vector2 Offset)
		{
			btnr = ButtonResult.None;
			bool ButtonPushed = false;

			for (int i = 0; i < fbuttons.Length; i++)
			{
				if (ButtonPushed == false)
				{
					ButtonPushed = fbuttons[i].UpdateButton(MultiTouchTapArray, DeltaTime, Offset);

					int ButtonIndexForCancel = 1;//If reversing, choose 0

					if (reverseYesNo == true)
						ButtonIndexForCancel = 0;
					else
						ButtonIndexForCancel = 1;

					if (localplayer.playerinput.BackbuttonPressed)
					{
						if (i == ButtonIndexForCancel)
						{
							if (fbuttons[ButtonIndexForCancel] != null)
							{
								if (fbuttons[ButtonIndexForCancel].enabled == true)
								{
									if (fbuttons[ButtonIndexForCancel].vLocation.Y - fbuttons[ButtonIndexForCancel].ActiveTargetLocation.Y <= 100)//To ensure PAD can't "scroll in" forcing you to go back
									{
										if (blockBackButton == false)//Menu buttons cancel out other menu's back button
										{
											ButtonPushed = true;
										}
									}
								}
							}
						}
					}


					if (ButtonPushed == true)
					{
						localplayer.playerinput.BackbuttonPressed = false;

						btnr = fbuttons[i].buttonresult;
					}
				}
			}

			return ButtonPushed;
		}

		public void DrawShop_Purchase_CancelButtons(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D SpriteSheet, Vector2 Offset)
		{
			// Draws both entries, including a button parked off screen by SetToOneBuyButton.
			for (int i = 0; i < fbuttons.Length; i++)
			{
				fbuttons[i].DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Offset, Sengine.UltraWideSreenDownardsMultiplier);
			}
		}
	}


	/// <summary>
	/// A single large start button that stops reporting presses once it is sent off screen.
	/// </summary>
	class Shop_StartGameButton
	{
		FramedButton startbutton;
		bool LerpingOffScreen;

		public Shop_StartGameButton(Player localplayer)
		{
			startbutton = new FramedButton(ButtonResult.None, new Vector2(Game1.ReferenceScreenRes.X * 0.5f + 408, 710f), false, 0, 1.5f, true, 0, true, false, false, false, localplayer);
			startbutton.GoldenFlashingText = true;
			startbutton.scale = 5f;
			startbutton.DrawRect.Width = 35;
			startbutton.SetButtonType(false);
			startbutton.SetAllColours(.4f, .8f, .4f);
			startbutton.SetButtonText(false, Localization.GetText(1950), "");

			LerpingOffScreen = false;

			// The screen-ratio reduction is applied after the text is set, and to both the button
			// and its text so they stay in proportion.
			startbutton.scale *= Game1.ScreenRationReductionMultiplier.Y;
			startbutton.ButtonText.scale *= Game1.ScreenRationReductionMultiplier.Y;
		}

		public void LerpOffSCreen()
		{
			startbutton.LerpOffScreen();
			LerpingOffScreen = true;
		}

		/// <summary>
		/// The button is still updated while lerping off, but its presses are discarded. Only the
		/// constructor sets LerpingOffScreen to false, so a new instance is needed to accept
		/// presses again.
		/// </summary>
		public bool UpdateStartButton(float DeltaTime, Vector2[] MultiTouchTapArray)
		{
			bool ButtonPressed = startbutton.UpdateButton(MultiTouchTapArray, DeltaTime);

			if (LerpingOffScreen == true)
				ButtonPressed = false;

			return ButtonPressed;
		}

		public void DrawStartButton(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
		{
			startbutton.DrawButton(pointspritebatch, SpriteSheet, GameFont, SpriteSheet, pointspritebatch, Vector2.Zero, Sengine.UltraWideSreenDownardsMultiplier);
		}
	}

}
