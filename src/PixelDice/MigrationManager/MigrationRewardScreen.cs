/*
 * Runs the screen shown to a player whose save was migrated: a chain of text boxes, a Continue
 * button, a hero portrait and a final reward panel that slides in. Two counters drive the flow.
 * migrationTextStage steps through three migration messages, granting rewards and saving as it
 * leaves stage 1. The first Continue press then activates the final panel, and
 * finalRewardTextStage steps through three reward messages. UpdateMigrationRewardScreen runs each
 * frame and advances a stage only on a tap once the current paragraph is complete. It returns true
 * on the last Continue press, which also marks the migration complete.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice;
using PixelDice.Costumes;
using PixelDice.PVP_Mode;
using PixelDice.ShopInterirors;

namespace PixelDice.MigrationManager
{
	internal class MigrationRewardScreen
	{
		public MigrationRewardScreen(SpriteFont GameFont, Player localplayer, int selectedLocalPlayerID)
		{
			this.shopinfobox = new ShopTextBox(GameFont, TransitionalText.MigrationText_Stage0, false);
			this.migrationTextStage = 0;
			this.SetUpBackButton(localplayer);
			this.SetUpLerpers();
			this.portrait = new MonsterHunter_CharacterPortraitManager();
			this.portrait.SetUpMonsterHunterPortraits(localplayer.heroes[selectedLocalPlayerID], false, 620f);
			this.portrait.SetUpMigrationScreen();
			this.background = new ShopEnvironment();
			this.background.SetUpForDiceSmasher(620f);
			this.mrsFinalScreen = new MigrationFinalRewardScreen(localplayer);
		}

		public void SetUpBackButton(Player localplayer)
		{
			this.okbutton = new BackOKButton(localplayer);
			this.okbutton.BackOKButtonForOK(localplayer);
			this.okbutton.Back_OKButton.SetButtonText(false, "Continue", "");
		}

		public void SetUpLerpers()
		{
			this.ExitLerper = new LerpHandler_Float();
			this.finalScreenLerper = new LerpHandler_Float();
			// The final panel is drawn at this offset, 1500, until the first Continue press lerps
			// it in.
			this.finalScreenLerper.TargetValue = 1500f;
			this.finalScreenLerper.Value = 1500f;
		}

		public void UpdateMigrationTextStage(SpriteFont GameFont, Player localplayer)
		{
			if (this.migrationTextStage == 0 && this.shopinfobox.tutbox.paragraph.ParagraphIsComplete)
			{
				this.shopinfobox = new ShopTextBox(GameFont, TransitionalText.MigrationText_Stage1, false);
				this.migrationTextStage++;
				return;
			}
			if (this.migrationTextStage == 1 && this.shopinfobox.tutbox.paragraph.ParagraphIsComplete)
			{
				// Rewards are granted and saved before the stage 2 text appears. At stage 2
				// neither branch matches, so this runs once.
				this.SaveMigratedSave(localplayer);
				this.shopinfobox = new ShopTextBox(GameFont, TransitionalText.MigrationText_Stage2, false);
				this.migrationTextStage++;
			}
		}

		public void UpdateFinalTextStage(SpriteFont GameFont, Player localplayer)
		{
			// The first call comes straight from the first Continue press, while the last
			// migration paragraph is complete. That is why the costume message appears at once.
			if (this.finalRewardTextStage == 0 && this.shopinfobox.tutbox.paragraph.ParagraphIsComplete)
			{
				this.shopinfobox = new ShopTextBox(GameFont, "You have received 1 free pirate costume! We have a pirate costume but we dont condone piracy!", false);
				this.finalRewardTextStage++;
				return;
			}
			if (this.finalRewardTextStage == 1 && this.shopinfobox.tutbox.paragraph.ParagraphIsComplete)
			{
				this.shopinfobox = new ShopTextBox(GameFont, "You also received 3 uncut dice!", false);
				this.finalRewardTextStage++;
				return;
			}
			if (this.finalRewardTextStage == 2 && this.shopinfobox.tutbox.paragraph.ParagraphIsComplete)
			{
				this.shopinfobox = new ShopTextBox(GameFont, "Along with 1000 gold doubloons..err I mean coins!", false);
				this.finalRewardTextStage++;
			}
		}

		public void SaveMigratedSave(Player localplayer)
		{
			// Marks the migration pirate costume as bought and adds 3 uncut dice and 1000 coins.
			// It also zeroes the trophy dice, drops the local PVP battle records, then saves the
			// player.
			Player.CostumesPurchased[CostmeData.GetCostumesAvalableIntFromCostumeType(CostumeType.PirateForMigratedPlayers)] = true;
			UncutDice.AddUncutDice(3, localplayer);
			localplayer.Coins += 1000;
			Player.TrophyDiceCount = 0;
			PVPBattleRecord_Manager.localbattlerecords = null;
			SaveLoad.SaveThisPlayer(localplayer, 0);
		}

		public bool UpdateMigrationRewardScreen(float DeltaTime, Vector2[] MultiTouchTapArray, bool Exiting, Player localplayer, Game1 Game1Instance, SpriteFont GameFont)
		{
			this.shopinfobox.UpdateShopTextBox(DeltaTime, MultiTouchTapArray, localplayer);
			this.ExitLerper.UpdateLerpHandler(DeltaTime);
			this.finalScreenLerper.UpdateLerpHandler(DeltaTime);
			this.portrait.UpdateMonsterHunterPortraits(DeltaTime);
			this.background.UpdateEnvironment(DeltaTime);
			bool continueButtonDue = this.mrsFinalScreen.UpdateFinalRewardScreen(DeltaTime, this.finalRewardTextStage);
			bool firstContinuePressed = false;
			bool lastContinuePressed = false;
			// A tap counts only when the first touch slot has a positive X.
			if (MultiTouchTapArray[0].X > 0f)
			{
				if (this.migrationTextStage <= 2)
				{
					this.UpdateMigrationTextStage(GameFont, localplayer);
				}
				// This holds only after the first Continue press has set activated on the final
				// panel.
				if (this.migrationTextStage >= 2 && this.mrsFinalScreen.activated)
				{
					this.UpdateFinalTextStage(GameFont, localplayer);
				}
			}
			// The Continue button is polled once the stage 2 message has finished, while no more
			// than one reward message has been reached.
			if (this.migrationTextStage >= 2 && this.finalRewardTextStage <= 1 && this.shopinfobox.tutbox.paragraph.ParagraphIsComplete)
			{
				firstContinuePressed = this.okbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);
			}
			// The closing Continue needs all three reward messages shown, the last one complete,
			// and ExitLerper at or below 100, so the button is back near its drawn place.
			if (this.finalRewardTextStage >= 3 && this.shopinfobox.tutbox.paragraph.ParagraphIsComplete && this.ExitLerper.Value <= 100f)
			{
				lastContinuePressed = this.okbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);
			}
			// ExitLerper offsets the button horizontally, so this moves the button when the final
			// panel signals it.
			if (continueButtonDue)
			{
				this.ExitLerper.SetLerp(false, 0f, 0f, 1.2f);
			}
			// While the screen is exiting, a first Continue press is ignored.
			if (Exiting)
			{
				firstContinuePressed = false;
			}
			// The first press slides the final panel in, sends the button away via ExitLerper,
			// returns the portrait and activates the final panel. It then shows the first reward
			// message in the same frame.
			if (firstContinuePressed)
			{
				this.finalScreenLerper.SetLerp(false, 0f, 0f, 1.2f);
				this.ExitLerper.SetLerp(false, 512f, 0f, 3f);
				this.portrait.LerpBackToPedia();
				this.mrsFinalScreen.activated = true;
				this.UpdateFinalTextStage(GameFont, localplayer);
			}
			if (lastContinuePressed)
			{
				MigrationManager.MigrationComplete = true;
			}
			return lastContinuePressed;
		}

		public void DrawMigrationRewardScreen(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, float VerticalOffset, Texture2D HUDSheet, Texture2D SpriteSheet, Texture2D DungeonTiles)
		{
			this.background.DrawEnvironment(pointspritebatchtoplayer, DungeonTiles, Vector2.Zero);
			this.shopinfobox.DrawShopTextBox(pointspritebatchtoplayer, GameFont, new Vector2(0f, VerticalOffset), HUDSheet);
			// The button's X position follows ExitLerper, which is how it slides out and back.
			this.okbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(this.ExitLerper.Value, 0f));
			this.portrait.DrawMonsterHunterPortrait(pointspritebatchtoplayer, SpriteSheet, Vector2.Zero);
			this.mrsFinalScreen.DrawFinalRewardScreen(pointspritebatchtoplayer, GameFont, this.finalScreenLerper.Value, HUDSheet, SpriteSheet, DungeonTiles);
		}

		private ShopTextBox shopinfobox;

		public BackOKButton okbutton;

		private LerpHandler_Float ExitLerper;

		private LerpHandler_Float finalScreenLerper;

		/// <summary>
		/// Runs 0 to 2 through the migration messages; stage 2 is the last.
		/// </summary>
		private int migrationTextStage;

		/// <summary>
		/// Runs 0 to 3; 3 means all reward messages have been shown.
		/// </summary>
		private int finalRewardTextStage;

		private MonsterHunter_CharacterPortraitManager portrait;

		private ShopEnvironment background;

		private MigrationFinalRewardScreen mrsFinalScreen;
	}
}
