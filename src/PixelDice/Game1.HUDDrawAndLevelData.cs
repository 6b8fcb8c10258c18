/*
 * Draws the two battle HUD panels and sets each level's room and monster counts. DrawHUD_Page1
 * draws the dice panel only while DiceHudOffset sits well above OffScreenOffset. It picks an
 * enemy-turn shift, stores it in the EnemyTurnOffSet field and passes it to the dice area, items,
 * attack button and info pane. DrawHUD_Page2 works the same way for the attack panel, using
 * AttackHudOffset. Shared fields such as CurrentAttackValue, MonsterSelected, PlayerTakingTurn and
 * the monsters array decide what each part shows. SetMaximumRoomsForLevel writes
 * MaximumRoomsOnThisLevel, MinMonstersPerRoom and MaxMOnstersPerRoom from daily dungeon data or a
 * per-zone table keyed on ActiveevelNow, and a later override can replace the room count.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SEngine;

namespace PixelDice
{
	/// <summary>
	/// This is the main type for your game
	/// </summary>
	public partial class Game1 : Game
	{
		/// <summary>
		/// Builds a header label plus coloured attack, poison, regen and vampire segments, then
		/// draws them as one justified line. The text scale shrinks as the measured width grows,
		/// and the line moves up when the scale shrinks. HeightMult picks the vertical band as a
		/// fraction of the reference screen height.
		/// </summary>
		private void DrawCurrentAttackPoints(float HeightMult, bool DrawForEnemy)
		{
			string Text = "";
			if (DrawForEnemy)
			{
				Text = SEngine.Localization.Localization.GetText(1521);
			}
			else
			{
				Text = SEngine.Localization.Localization.GetText(1520);
			}

			string AttackText = ""; string PoisonText = ""; string RegenText = ""; string VampireText = "";

			// Only attack, poison and health bonus are counted, not vampire. With two or more of
			// them the shorter localized labels are used and the VP segment gets a leading space;
			// otherwise the other label set is used.
			int Count = 0;
			if (CurrentAttackValue > 0) { Count += 1; }
			if (CurrentPoisonAttackValue > 0) { Count += 1; }
			if (CurrentHealthBonusValue > 0) { Count += 1; }

			if (Count >= 2)
			{
				if (CurrentAttackValue > 0){ AttackText = SEngine.Localization.Localization.GetText(1522) + CurrentAttackValue+" "; }

				if (CurrentPoisonAttackValue > 0){ PoisonText = SEngine.Localization.Localization.GetText(1523) + CurrentPoisonAttackValue; }

				if (CurrentHealthBonusValue > 0) { RegenText = SEngine.Localization.Localization.GetText(1524)+ CurrentHealthBonusValue;}

				if (CurrentVampireAttackValue > 0) { VampireText = " VP: " + CurrentVampireAttackValue; }
			}
			else
			{
				if (CurrentAttackValue > 0) { AttackText = SEngine.Localization.Localization.GetText(1525) + ":" + CurrentAttackValue; }

				if (CurrentPoisonAttackValue > 0) { PoisonText = SEngine.Localization.Localization.GetText(1526) + CurrentPoisonAttackValue; }

				if (CurrentHealthBonusValue > 0) { RegenText = SEngine.Localization.Localization.GetText(1527 )+ CurrentHealthBonusValue; }

				if (CurrentVampireAttackValue > 0) { VampireText = "VP: " + CurrentVampireAttackValue; }
			}

			// VampireText is not part of this measurement, so it never changes the scale or the
			// header-dropping rule below.
			Vector2 StringWidth = GameFont.MeasureString(Text + AttackText + PoisonText + RegenText);
			// If header and values together measure wider than 120 units, the header is dropped
			// and the rest is measured again, so the header line can disappear on busy turns.
			if (StringWidth.X > 120){ Text = ""; StringWidth = GameFont.MeasureString(Text + AttackText + PoisonText + RegenText);}

			// The scale is 4 * 100 / width, capped at 4. For example, a width of 50 gives 8, which
			// is capped to 4, while a width of 200 gives 2.
			StringWidth.X = 100 / StringWidth.X;
			StringWidth.X *= 4;

			StringWidth.X = Math.Min(StringWidth.X, 4);

			// x is 0 at full scale and grows as the scale drops. With scale 2, x = (4 - 2) * 6 =
			// 12, so the vertical nudge (37 - x) falls from 37 to 25 and smaller text sits higher.
			float x = (4 - StringWidth.X) * 6;

			Color col = Color.White; Vector2 offset = Vector2.Zero;
			// This method takes no offset parameter, so it reads the EnemyTurnOffSet field set in
			// DrawHUD_Page1. The enemy version is shifted by it and its header is red.
			if (DrawForEnemy)
			{
				offset = EnemyTurnOffSet;
				col = Color.Red;
			}

			// All five segments share one scale, multiplied by the screen-ratio factor, and each
			// segment has a fixed colour. The position is DiceHudOffset plus the enemy shift, 4%
			// across the reference width, plus the computed height.
			TextFunctions.DrawConcatinatedJustifiedText(Text, StringWidth.X*ScreenRationReductionMultiplier.Y, col, 1f,
						AttackText,  StringWidth.X * ScreenRationReductionMultiplier.Y, Color.Goldenrod, 1f,
						PoisonText,  StringWidth.X * ScreenRationReductionMultiplier.Y , new Color(177, 97, 214), 1f,
						RegenText ,  StringWidth.X * ScreenRationReductionMultiplier.Y, Color.Green, 1f,
						VampireText, StringWidth.X * ScreenRationReductionMultiplier.Y, Color.Red, 1f,
						offset+DiceHudOffset + new Vector2(ReferenceScreenRes.X * 0.04f, ReferenceScreenRes.Y * HeightMult+ (37-x)* ScreenRationReductionMultiplier.Y),
						GameFont, AssetContainer.pointspritebatch, true, false, true);
        }



		/// <summary>
		/// Looks only at the first monster with MonsterSelected set, and only while the selected
		/// hero's battledata says it is taking its turn. Lines are stacked at x = 1000 from the
		/// passed offset, which hides the field of the same name.
		/// </summary>
		public void DrawSelectedEnemyMonsterAttackMultiplier(Vector2 EnemyTurnOffSet)
		{
			bool FoundASelectedEnemy = false;
			int SelectedEnemyIndex = 0;

			for (int i = 0; i < monsters.Length; i++)
			{
				if (monsters[i].MonsterSelected && FoundASelectedEnemy == false)
				{
					FoundASelectedEnemy = true;
					if (localplayer.heroes[SelectedLocalPlayerID].battledata.IsTakingTurnNow)
					{
						string StatusText = "";
						// Gets the attack multiplier and a status string for the hero against this
						// monster from both sides' battledata and held items. The element and
						// defence lines below read static values on Element_EffectsCalculator and
						// ItemEffectsCalculator after this call.
						float Mod = Element_EffectsCalculator.GetBaseValueForAttackMultiplier(localplayer.heroes[SelectedLocalPlayerID].battledata, monsters[i].battledata, localplayer.heroes[SelectedLocalPlayerID].battledata.itemsheld, monsters[i].battledata.itemsheld, out StatusText);

						float v = 1000;
						float h = 20;

						// A zero multiplier draws neither the status line nor the modifier line.
						// Otherwise the modifier line is green when the multiplier is positive and
						// red when it is negative. h then steps down by 20 and 30 for the next
						// block.
						if (Mod != 0)
						{
							TextFunctions.DrawTextWithDropShadow(StatusText, 2f, EnemyTurnOffSet + new Vector2(v, h), Color.White, 1f, GameFont, AssetContainer.pointspritebatchtoplayer, ReferenceScreenRes, true, true);
							
							Color col = Color.Red;
							if (Mod > 0)
							{
								col = Color.Green;
							}
							else if (Mod == 0)
							{
								col = Color.White;
							}

							h += 20;
							TextFunctions.DrawTextWithDropShadow(SEngine.Localization.Localization.GetText(1513)+Element_EffectsCalculator.S_ElementModifier, 2f, EnemyTurnOffSet + new Vector2(v, h), col, 1f, GameFont, AssetContainer.pointspritebatchtoplayer, ReferenceScreenRes, true, true);
							h += 30;
						}

						// The defence block starts with a gray header at the running height h.
						// Each element line after it is drawn at a fixed height from 100 to 180
						// relative to the offset, not at h.
						if (ItemEffectsCalculator.DefenceHasValue)
						{
							TextFunctions.DrawTextWithDropShadow(SEngine.Localization.Localization.GetText(1514), 2f, EnemyTurnOffSet + new Vector2(v, h), Color.Gray, 1f, GameFont, AssetContainer.pointspritebatchtoplayer, ReferenceScreenRes, true, true);
							h += 20;

							// Both the standard-attack line and the poison line depend on
							// NeutralDefenceMultiplier being nonzero, so they appear or vanish
							// together.
							if (ItemEffectsCalculator.NeutralDefenceMultiplier != 0)
							{
								TextFunctions.DrawTextWithDropShadow(SEngine.Localization.Localization.GetText(1515)+ItemEffectsCalculator.S_StandardAttackDefenceMultiplier, 2f, EnemyTurnOffSet + new Vector2(v, 100), Color.Goldenrod, 1f, GameFont, AssetContainer.pointspritebatchtoplayer, ReferenceScreenRes, true, true);
								h += 20;
							}

							if (ItemEffectsCalculator.NeutralDefenceMultiplier != 0)
							{
								TextFunctions.DrawTextWithDropShadow(SEngine.Localization.Localization.GetText(1516)+ ItemEffectsCalculator.S_PoisonDefenceMultiplier, 2f, EnemyTurnOffSet + new Vector2(v, 120), Color.Purple, 1f, GameFont, AssetContainer.pointspritebatchtoplayer, ReferenceScreenRes, true, true);
								h += 20;
							}

							if (ItemEffectsCalculator.FireDefenceMultiplier != 0)
							{
								TextFunctions.DrawTextWithDropShadow(SEngine.Localization.Localization.GetText(1517)+ ItemEffectsCalculator.S_FireDefenceMultiplier, 2f, EnemyTurnOffSet + new Vector2(v, 140), Color.OrangeRed, 1f, GameFont, AssetContainer.pointspritebatchtoplayer, ReferenceScreenRes, true, true);
								h += 20;
							}

							if (ItemEffectsCalculator.ForestDefenceMultiplier != 0)
							{
								TextFunctions.DrawTextWithDropShadow(SEngine.Localization.Localization.GetText(1518)+ ItemEffectsCalculator.S_ForestDefenceMultiplier, 2f, EnemyTurnOffSet + new Vector2(v, 160), Color.GreenYellow, 1f, GameFont, AssetContainer.pointspritebatchtoplayer, ReferenceScreenRes, true, true);
								h += 20;
							}

							if (ItemEffectsCalculator.WaterDefenceMultiplier != 0)
							{
								TextFunctions.DrawTextWithDropShadow(SEngine.Localization.Localization.GetText(1519)+ ItemEffectsCalculator.S_WaterDefenceMultiplier, 2f, EnemyTurnOffSet + new Vector2(v, 180), Color.CornflowerBlue, 1f, GameFont, AssetContainer.pointspritebatchtoplayer, ReferenceScreenRes, true, true);
								h += 20;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Draws the sword in two layers from the sprite sheet: the base rectangle, and an overlay
		/// rectangle 18 pixels to its right. When flashing, the base uses alpha 1 and the overlay
		/// uses SwordOverLay.fRed, so the overlay pulses. Otherwise both layers are drawn at 0.4
		/// alpha, overlay first.
		/// </summary>
		public void DrawSwords(bool FlashingSwords, Vector2 EnemyTurnOffSet)
		{
			if (FlashingSwords)
			{
				Sword.Draw(AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, Sword.vLocation+DiceHudOffset + EnemyTurnOffSet, Sword.scale * SEngine.Sengine.ScreenRationReductionMultiplier.Y, 0, true, Sword.DrawRect, 1f, Color.White);
				Sword.Draw(AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, Sword.vLocation + DiceHudOffset + EnemyTurnOffSet, Sword.scale * SEngine.Sengine.ScreenRationReductionMultiplier.Y, 0, true, new Rectangle(Sword.DrawRect.Left + 18, Sword.DrawRect.Top, Sword.DrawRect.Width, Sword.DrawRect.Height), SwordOverLay.fRed, Color.White);
			}
			else
			{
				Sword.Draw(AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, Sword.vLocation + DiceHudOffset + EnemyTurnOffSet, Sword.scale * SEngine.Sengine.ScreenRationReductionMultiplier.Y, 0, true, new Rectangle(Sword.DrawRect.Left + 18, Sword.DrawRect.Top, Sword.DrawRect.Width, Sword.DrawRect.Height), 0.4f, Color.White);
				Sword.Draw(AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, Sword.vLocation + DiceHudOffset + EnemyTurnOffSet, Sword.scale * SEngine.Sengine.ScreenRationReductionMultiplier.Y, 0, true, Sword.DrawRect, 0.4f, Color.White);
			}
		}

		/// <summary>
		/// Draws the attack button area. On the player's turn, with any attack, poison or health
		/// bonus value, the button is hidden during the SelectTheEnemy tutorial step. With a
		/// monster selected, it shows the highlight, an extra rotated sword and flashing swords;
		/// without one, it shows dim swords. With no values, it shows a greyed button at 40% alpha.
		/// </summary>
		private void DrawHUD_Page1_AttackButton(Vector2 EnemyTurnOffSet)
		{
			float AttackButtonWidthOffsetMultiplier = 0.83f;

			if (PlayerTakingTurn == true)
			{
				if (CurrentAttackValue > 0 || CurrentPoisonAttackValue > 0 || CurrentHealthBonusValue > 0)
				{
					if (tutorialmode != ActiveTutorialMode.SelectTheEnemy)
					{
						if (tutorialmode == ActiveTutorialMode.PerformTheFirstAttack ||
							tutorialmode == ActiveTutorialMode.CaptureTheMonsters04)
						{
							// drawattack is a field. Only these two tutorial modes assign it here,
							// holding the button back until TutorialTimer drops below -0.2; in
							// other modes it keeps its earlier value.
							drawattack = false;
							if (TutorialTimer < -0.2f) { drawattack = true; }
						}

						if (MonsterSelected == false)
						{
							if (drawattack)
							{
								AttackButtonHighLight.Draw(AssetContainer.pointspritebatch, HUDSheet, AttackButtonHighLight.vLocation + DiceHudOffset + EnemyTurnOffSet, new Vector2(AttackButtonHighLight.scale, AttackButtonHighLight.scale), 0, true, AttackButtonHighLight.DrawRect, AttackButtonHighLight.fAlpha, AttackButtonHighLight.GetColour());
								TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1503), 3 * ScreenRationReductionMultiplier.Y, DiceHudOffset + EnemyTurnOffSet + new Vector2(Sword.vLocation.X, ReferenceScreenRes.Y * 0.825f), Color.White, 1f, GameFont, AssetContainer.pointspritebatch, true, false);
								DrawSwords(false, EnemyTurnOffSet);
							}
						}
						else
						{
							if (drawattack)
							{
								AttackButtonHighLight.Draw(AssetContainer.pointspritebatch, HUDSheet, AttackButtonHighLight.vLocation + DiceHudOffset + EnemyTurnOffSet, new Vector2(AttackButtonHighLight.scale, AttackButtonHighLight.scale), 0, true, AttackButtonHighLight.DrawRect, AttackButtonHighLight.fAlpha, AttackButtonHighLight.GetColour());

								// This extra sword uses Sword.vLocation and its rotation without
								// DiceHudOffset or the enemy shift, unlike the other sword draws.
								Sword.Draw(AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, Sword.vLocation, Sword.scale * ScreenRationReductionMultiplier.Y, Sword.Rotation, true);
								Sword.Draw(AssetContainer.pointspritebatchtoplayer, AssetContainer.SpriteSheet, Sword.vLocation + EnemyTurnOffSet, Sword.scale * ScreenRationReductionMultiplier.Y, 0, true, new Rectangle(Sword.DrawRect.Left + 18, Sword.DrawRect.Top, Sword.DrawRect.Width, Sword.DrawRect.Height), SwordOverLay.fRed, Color.White);

								TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1503), 3 * ScreenRationReductionMultiplier.Y, DiceHudOffset + EnemyTurnOffSet + new Vector2(Sword.vLocation.X, ReferenceScreenRes.Y * 0.825f), Color.White, 1f, GameFont, AssetContainer.pointspritebatch, true, false);
								DrawSwords(true, EnemyTurnOffSet);
							}
						}
					}
				}
				else
				{
					AttackButtonHighLight.Draw(AssetContainer.pointspritebatch, HUDSheet, AttackButtonHighLight.vLocation + DiceHudOffset + EnemyTurnOffSet, new Vector2(AttackButtonHighLight.scale, AttackButtonHighLight.scale), 0, true, AttackButtonHighLight.DrawRect, AttackButtonHighLight.fAlpha * 0.4f, new Color(0.2f, 0.2f, 0.2f));
					DrawSwords(false, EnemyTurnOffSet);
				}

				// When the button is held back, the dim swords are still drawn so the sword
				// graphic stays on screen.
				if (drawattack == false)
				{
					DrawSwords(false, EnemyTurnOffSet);
				}
			}
			else
			{
				// On the enemy's turn, draws a fixed sheet region (514, 16, 116, 72) at double
				// scale, plus two orange-red lines moved 700 units left. Only this branch uses
				// AttackButtonWidthOffsetMultiplier.
				EnemyTakingTurnObject.Draw(AssetContainer.pointspritebatch, HUDSheet,DiceHudOffset + new Vector2(30*ScreenRatioUpwardsMultiplier.Y, 600), new Vector2(2, 2), 0, true, new Rectangle(514, 16, 116, 72), EnemyTakingTurnObject.fAlpha, EnemyTakingTurnObject.GetColour());

				Vector2 TextMoveOffset = new Vector2(-700, 0);

				TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1504), 7 * ScreenRationReductionMultiplier.Y, DiceHudOffset+TextMoveOffset + new Vector2(ReferenceScreenRes.X * AttackButtonWidthOffsetMultiplier, ReferenceScreenRes.Y * 0.84f), Color.OrangeRed, 1f, GameFont, AssetContainer.pointspritebatch, true, false);
				TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1505), 7 * ScreenRationReductionMultiplier.Y, DiceHudOffset+TextMoveOffset + new Vector2(ReferenceScreenRes.X * AttackButtonWidthOffsetMultiplier, ReferenceScreenRes.Y * 0.93f), Color.OrangeRed, 1f, GameFont, AssetContainer.pointspritebatch, true, false);

				DrawSwords(false, EnemyTurnOffSet);
			}
		}
		
		/// <summary>
		/// On the enemy's turn, shows stats for the first attacking monster, shifted by the enemy
		/// offset. On the player's turn, shows the first selected monster, or the selected hero if
		/// no monster is selected. Both cases go through DrawStats.
		/// </summary>
		private void DrawHUD_Page1_InfoPane(Vector2 EnemyTurnOffSet)
		{
			if (PlayerTakingTurn == false)
			{
				bool FoundMonsterTakingTurn = false;
				for (int i = 0; i < monsters.Length; i++)
				{
					if (monsters[i].Attacking && FoundMonsterTakingTurn == false)
					{
						FoundMonsterTakingTurn = true;
						DrawStats(true, monsters[i].CharacterName, monsters[i].battledata.Health, monsters[i].battledata.MaxHealth, monsters[i].battledata.NumberOfDice, monsters[i].battledata.TurnRate, monsters[i].battledata.CurrentTurnPosition, DiceHudOffset + EnemyTurnOffSet);
					}
				}
			}
			else
			{
				bool FoundAMonster = false;

				for (int i = 0; i < monsters.Length; i++)
				{
					if (FoundAMonster == false && monsters[i].MonsterSelected)
					{
						FoundAMonster = true;
						DrawStats(true, monsters[i].CharacterName, monsters[i].battledata.Health, monsters[i].battledata.MaxHealth, monsters[i].battledata.NumberOfDice, monsters[i].battledata.TurnRate, monsters[i].battledata.CurrentTurnPosition, DiceHudOffset);
					}
				}

				if (FoundAMonster == false)
				{
					DrawStats(false, localplayer.heroes[SelectedLocalPlayerID].CharacterName, localplayer.heroes[SelectedLocalPlayerID].battledata.Health, localplayer.heroes[SelectedLocalPlayerID].battledata.MaxHealth, localplayer.heroes[SelectedLocalPlayerID].battledata.NumberOfDice, localplayer.heroes[SelectedLocalPlayerID].battledata.TurnRate, localplayer.heroes[SelectedLocalPlayerID].battledata.CurrentTurnPosition, DiceHudOffset);
				}
			}
		}

		/// <summary>
		/// Runs only while DiceHudOffset.Y is more than 15 units above OffScreenOffset.Y. It resets
		/// the EnemyTurnOffSet field each frame so the player's layout has no shift, and
		/// DrawCurrentAttackPoints reads that field later.
		/// </summary>
		private void DrawHUD_Page1()
		{
			if (DiceHudOffset.Y < OffScreenOffset.Y - 15)
			{
				EnemyTurnOffSet = Vector2.Zero;
				if (DiceRolling_HUD.DrawingHUD_For_Enemy) { EnemyTurnOffSet = EnemyTurnOffsetDefaulValue; }

				DiceRollingHUD.DrawForGameLoop(AssetContainer.pointspritebatch, HUDSheet, DiceHudOffset + EnemyTurnOffSet);

				DrawHUD_Page1_DiceArea(EnemyTurnOffSet);
				DrawItemsForGameHUD(EnemyTurnOffSet);
				DrawHUD_Page1_AttackButton(EnemyTurnOffSet);
				DrawHUD_Page1_InfoPane(EnemyTurnOffSet);
                
				// The Roll All button is drawn at 0.75 scale, and its two words sit 10 units above
				// and below the button centre. Neither the button nor its labels use the enemy
				// shift.
				if (useRollAllButton)
				{
					RollAllButton.Draw(AssetContainer.pointspritebatch, HUDSheet, RollAllButton.vLocation +  DiceHudOffset, 0.75f, 0, true);
					TextFunctions.DrawJustifiedText("Roll", 3 * ScreenRationReductionMultiplier.Y, RollAllButton.vLocation + DiceHudOffset + new Vector2(0, -10), Color.White, 1f, GameFont, AssetContainer.pointspritebatch, true, false);
					TextFunctions.DrawJustifiedText("All", 3 * ScreenRationReductionMultiplier.Y, RollAllButton.vLocation + new Vector2(0, 10) + DiceHudOffset, Color.White, 1f, GameFont, AssetContainer.pointspritebatch, true, false);
				}
			}
		}

		/// <summary>
		/// Draws the attack panel while AttackHudOffset.Y is more than 15 units above
		/// OffScreenOffset.Y. If a monster is selected, it shows that monster's stats 200 units
		/// left of the panel, the attack value and flashing confirm text ending with the monster's
		/// name.
		/// </summary>
		private void DrawHUD_Page2()
		{
			if (AttackHudOffset.Y < OffScreenOffset.Y - 15)
			{
				AttackHUD.Draw(AssetContainer.pointspritebatch, HUDSheet, AttackHUD.vLocation +  AttackHudOffset, new Vector2(AttackHUD.scale, AttackHUD.scale), 0, true, AttackHUD.DrawRect, AttackHUD.fAlpha, AttackHUD.GetColour());
				TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1367), 3.5f * ScreenRationReductionMultiplier.Y, AttackHudOffset + new Vector2(ReferenceScreenRes.X * 0.1f, ReferenceScreenRes.Y *0.9f), Color.LightGray, 1f, GameFont, AssetContainer.pointspritebatch, true, true);

				string MonsterName = "";
				if (MonsterSelected == true)
				{
					// The loop does not stop at the first match. DrawStats runs for every selected
					// monster, and MonsterName keeps the last one found.
					for (int i = 0; i < monsters.Length; i++)
					{
						if (monsters[i].MonsterSelected == true)
						{
							DrawStats(true, monsters[i].CharacterName, monsters[i].battledata.Health, monsters[i].battledata.MaxHealth, monsters[i].battledata.NumberOfDice, monsters[i].battledata.TurnRate, monsters[i].battledata.CurrentTurnPosition, AttackHudOffset -  new Vector2(200, 0));
							MonsterName = monsters[i].CharacterName;
						}
					}
				}

				// Height holds a fraction of the reference width used as the X position: 0.22 for
				// the attack value lines, and 0.898 for the confirm block.
				float Height = 0.22f;
				TextFunctions.DrawTextWithDropShadow(SEngine.Localization.Localization.GetText(1506) + CurrentAttackValue, 4 * ScreenRationReductionMultiplier.Y, AttackHudOffset + new Vector2(ReferenceScreenRes.X * Height, ReferenceScreenRes.Y* 0.79f), Color.White, 1f, GameFont, AssetContainer.pointspritebatch, ReferenceScreenRes, true, false);
				if (MonsterSelected==false)
				{
					TextFunctions.DrawTextWithDropShadow(SEngine.Localization.Localization.GetText(1507), 3 * ScreenRationReductionMultiplier.Y, AttackHudOffset + new Vector2(ReferenceScreenRes.X * Height, ReferenceScreenRes.Y * 0.88f), Color.LightGray, 1f, GameFont, AssetContainer.pointspritebatch, ReferenceScreenRes, true, false);
				}
	 
				Height = 0.898f;

				if (MonsterSelected)
				{
					ConfirmAttackHighlight.Draw(AssetContainer.pointspritebatch, HUDSheet, ConfirmAttackHighlight.vLocation + AttackHudOffset, new Vector2(ConfirmAttackHighlight.scale, ConfirmAttackHighlight.scale), 0, true, ConfirmAttackHighlight.DrawRect, ConfirmAttackHighlight.fAlpha, ConfirmAttackHighlight.GetColour());
					TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1508), 4.2f * ScreenRationReductionMultiplier.Y, AttackHudOffset + new Vector2(ReferenceScreenRes.X * Height, ReferenceScreenRes.Y * 0.82f), GreenFlashing.GetColour(), 1f, GameFont, AssetContainer.pointspritebatch, true, false);
					TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1509), 3.1f * ScreenRationReductionMultiplier.Y, AttackHudOffset + new Vector2(ReferenceScreenRes.X * Height, ReferenceScreenRes.Y * 0.89f), GreenFlashing.GetColour()  , 1f, GameFont, AssetContainer.pointspritebatch, true, true);
					TextFunctions.DrawJustifiedText(SEngine.Localization.Localization.GetText(1510), 3.1f * ScreenRationReductionMultiplier.Y, AttackHudOffset + new Vector2(ReferenceScreenRes.X * Height, ReferenceScreenRes.Y * 0.92f), GreenFlashing.GetColour(), 1f, GameFont, AssetContainer.pointspritebatch, true, true);
					TextFunctions.DrawJustifiedText(MonsterName, 3.1f * ScreenRationReductionMultiplier.Y, AttackHudOffset + new Vector2(ReferenceScreenRes.X * Height, ReferenceScreenRes.Y * 0.95f), GreenFlashing.GetColour(), 1f, GameFont, AssetContainer.pointspritebatch, true, true);
					
				}   
			}
		}

		private void DrawEndTurnButton(Vector2 TextDrawOffset)
		{
			 
		}

		/// <summary>
		/// Clamps HP at 0 so a negative health value shows as 0. It then builds parallel text and
		/// colour arrays whose entries match by index. Monsters get a brown tone for the non-HP
		/// segments and heroes get white.
		/// </summary>
		private void DrawStats(bool Monster, string Name, int HP, int MaxHP, int NumberOfDice, int TurnRate,int CurrentTurn, Vector2 TextDrawOffset)
		{
			HP = Math.Max(0, HP);

			// The four segments are a localized label, the current HP, a " / MaxHP" suffix and an
			// empty string.
			string[] Text = { SEngine.Localization.Localization.GetText(1511), HP + "", " / " + MaxHP, "" };

			Color NameCol = Color.YellowGreen;
			Color Mascol = new Color(160, 130, 60);

			if (Monster == false)
			{
				NameCol = Color.Goldenrod;
				Mascol = Color.White;
			}

			// Only the HP segment changes colour: a crossfade between light red (255,120,120) and
			// light green (100,255,100) driven by HP against MaxHP.
			Color[] Colour = { Mascol, GetPercentCrosfadeBetweenColours(new Color(255, 120, 120), new Color(100, 255, 100), HP, MaxHP), Mascol, Mascol };
		}

		/// <summary>
		/// Fills the level layout fields before a level is built. Daily dungeon data wins outright.
		/// Otherwise every field is reset to one room with one monster and no treasure rooms, then
		/// replaced by the zone table for ActiveevelNow. A level missing from its zone table keeps
		/// those defaults.
		/// </summary>
		private void SetMaximumRoomsForLevel()
		{
			// The daily dungeon path sets only the three counts. TreasureRoomIndexes keeps its
			// earlier value, and the room-count override below is not applied.
			if (DailyDungeon.DailyDungeonActive)
			{
				SetLevelFromDailyDungeon();
			}
			else
			{
				MaximumRoomsOnThisLevel = 1;
				MinMonstersPerRoom = 1;
				MaxMOnstersPerRoom = 1;
				TreasureRoomIndexes = new int[] { };

				if (ActiveevelNow == 0)
				{
					MaximumRoomsOnThisLevel = 1;
				}
				else
				{
					// Zone numbers 0 to 4 each select a table. RiskyTower is reached only if its
					// zone number is none of these. It gets 50 rooms and keeps the one-monster
					// defaults.
					if (LevelUnlockingCalculator.GetWorldZoneToInt(WorldMap.ActiveAreainWorldMap) == 0)
					{
						GetDataForNearByVillage();
					}
					else if (LevelUnlockingCalculator.GetWorldZoneToInt(WorldMap.ActiveAreainWorldMap) == 1)
					{
						GetDataForValleyOfTombs();
					}
					else if (LevelUnlockingCalculator.GetWorldZoneToInt(WorldMap.ActiveAreainWorldMap) == 2)
					{
						GetDataForCavesofHotFire();
					}
					else if (LevelUnlockingCalculator.GetWorldZoneToInt(WorldMap.ActiveAreainWorldMap) == 3)
					{
						GetDataForForestofTrees();
					}
					else if (LevelUnlockingCalculator.GetWorldZoneToInt(WorldMap.ActiveAreainWorldMap) == 4)
					{
						GetDataForLake();
					}
					else if (WorldMap.ActiveAreainWorldMap == WorldMapZone.RiskyTower)
					{
						MaximumRoomsOnThisLevel = 50;
					}
				}
				// The override is checked last, so when it reports true, its count replaces any
				// value from the zone tables or the level 0 rule.
				int tempRoomCountForRedBox = -1;
				if (DungeonOverrideForFTUE.CheckDungeonRoomCount(out tempRoomCountForRedBox))
				{
					MaximumRoomsOnThisLevel = tempRoomCountForRedBox;
				}
			}
		}

		/// <summary>
		/// Copies the room and monster counts parsed by DailyDungeonStringConverter straight into
		/// the level fields.
		/// </summary>
		private void SetLevelFromDailyDungeon()
		{
			MaximumRoomsOnThisLevel = DailyDungeonStringConverter.RoomCount;
			MinMonstersPerRoom = DailyDungeonStringConverter.MinMonsters;
			MaxMOnstersPerRoom = DailyDungeonStringConverter.MaxMonsters;
		}

		/// <summary>
		/// Table for zone 0, levels 1 to 10. For example, level 3 gives 4 rooms with 2 to 3
		/// monsters each, and level 5 gives 3 rooms with 3 to 4. Other level numbers leave the
		/// caller's defaults in place.
		/// </summary>
		private void GetDataForNearByVillage()
		{
			if (ActiveevelNow == 1)
			{
				MaximumRoomsOnThisLevel = 3;
				MinMonstersPerRoom = 1;
				MaxMOnstersPerRoom = 2;
			}
			else if (ActiveevelNow == 2)
			{
				MaximumRoomsOnThisLevel = 4;
				MinMonstersPerRoom = 1;
				MaxMOnstersPerRoom = 2;
			}
			else if (ActiveevelNow == 3)
			{
				MinMonstersPerRoom = 2;
				MaxMOnstersPerRoom = 3;
				MaximumRoomsOnThisLevel = 4;
			}
			else if (ActiveevelNow == 4)
			{
				MaximumRoomsOnThisLevel = 4;
				MinMonstersPerRoom = 3;
				MaxMOnstersPerRoom = 3;
			}
			else if (ActiveevelNow == 5)
			{
				MaximumRoomsOnThisLevel = 3;
				MinMonstersPerRoom = 3;
				MaxMOnstersPerRoom = 4;
			}
			else if (ActiveevelNow == 6)
			{
				MaximumRoomsOnThisLevel = 4;
				MinMonstersPerRoom = 1;
				MaxMOnstersPerRoom = 3;
			}
			else if (ActiveevelNow == 7)
			{
				MaximumRoomsOnThisLevel = 4;
				MinMonstersPerRoom = 3;
				MaxMOnstersPerRoom = 5;
			}
			else if (ActiveevelNow == 8)
			{
				MaximumRoomsOnThisLevel = 4;
				MinMonstersPerRoom = 2;
				MaxMOnstersPerRoom = 4;
			}
			else if (ActiveevelNow == 9)
			{
				MaximumRoomsOnThisLevel = 4;
				MinMonstersPerRoom = 2;
				MaxMOnstersPerRoom = 4;
			}
			else if (ActiveevelNow == 10)
			{
				MaximumRoomsOnThisLevel = 4;
				MinMonstersPerRoom = 2;
				MaxMOnstersPerRoom = 4;
			}
		}

		/// <summary>
		/// Table for zone 1, whose levels are numbered 101 to 110. For example, level 106 gives 5
		/// rooms with 2 to 4 monsters each. Numbers outside this range keep the caller's defaults.
		/// </summary>
		private void GetDataForValleyOfTombs()
		{
			if (ActiveevelNow == 101)
			{
				MaximumRoomsOnThisLevel = 4;
				MinMonstersPerRoom = 2;
				MaxMOnstersPerRoom = 3;
			}
			else if (ActiveevelNow == 102)
			{
				MaximumRoomsOnThisLevel = 4;
				MinMonstersPerRoom = 2;
				MaxMOnstersPerRoom = 4;
			}
			else if (ActiveevelNow == 103)
			{
				MinMonstersPerRoom = 2;
				MaxMOnstersPerRoom = 3;
				MaximumRoomsOnThisLevel = 4;
			}
			else if (ActiveevelNow == 104)
			{
				MaximumRoomsOnThisLevel = 4;
				MinMonstersPerRoom = 2;
				MaxMOnstersPerRoom = 3;
			}
			else if (ActiveevelNow == 105)
			{
				MaximumRoomsOnThisLevel = 4;
				MinMonstersPerRoom = 1;
				MaxMOnstersPerRoom = 4;
			}
			else if (ActiveevelNow == 106)
			{
				MaximumRoomsOnThisLevel = 5;
				MinMonstersPerRoom = 2;
				MaxMOnstersPerRoom = 4;
			}
			else if (ActiveevelNow == 107)
			{
				MaximumRoomsOnThisLevel = 5;
				MinMonstersPerRoom = 2;
				MaxMOnstersPerRoom = 4;
			}
			else if (ActiveevelNow == 108)
			{
				MaximumRoomsOnThisLevel = 4;
				MinMonstersPerRoom = 2;
				MaxMOnstersPerRoom = 4;
			}
			else if (ActiveevelNow == 109)
			{
				MaximumRoomsOnThisLevel = 4;
				MinMonstersPerRoom = 2;
				MaxMOnstersPerRoom = 4;
			}
			else if (ActiveevelNow == 110)
			{
				MaximumRoomsOnThisLevel = 4;
				MinMonstersPerRoom = 2;
				MaxMOnstersPerRoom = 4;
			}
		}
	}
}
