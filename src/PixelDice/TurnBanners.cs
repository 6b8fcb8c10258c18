/*
 * Turn banner for the battle HUD: a TextFrameBlock that slides in from the left on the player's
 * turn and from the right on the opponent's. On the opponent's turn the attacking monster's name
 * is shown over it, and on the player's turn the shop items. In PVP it also draws the opponent's
 * name, trophy count and revenge-battle lines, and updates the player's trophy HUD.
 * SetTurnBannerTransition picks the text, colours and lerp path; UpdateTurnBanners advances the
 * block and the fade and reports taps on the premium catcher area; DrawTurnBanners renders from
 * the state those two leave. The static flags are set elsewhere and read here each frame.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;

namespace PixelDice
{
	internal class TurnBanners : GameObject
	{
		private TextFrameBlock textframeblock;

		private bool playerturn;

		private TrophyDice trophydice;

		/// <summary>
		/// Resting point of the left banner: 12% of the reference width and 10% of its height. The
		/// right banner mirrors this X from the right edge.
		/// </summary>
		private Microsoft.Xna.Framework.Vector2 TargetPosition;

		/// <summary>
		/// Horizontal distance the banner travels, subtracted for the left banner's off-screen
		/// start and added for the right's. For a reference width of 1000, the player banner slides
		/// from x -180 to 120 and the opponent's from 1180 to 880.
		/// </summary>
		private Microsoft.Xna.Framework.Vector2 StartPositionOffsetToLeftOfTargetPosition;

		/// <summary>
		/// One-shot signal: UpdateTurnBanners restarts the name fade and then clears it.
		/// </summary>
		internal static bool NameJustChanged;

		private GameObject TextFade;

		/// <summary>
		/// Enables the tap check in UpdateTurnBanners during the player's turn.
		/// </summary>
		internal static bool CanBuyPremiumCatcher;

		private PVP_Criticals.PVP_PlayerHUD_Trophies pvp_PlayerTrophies;

		private float OpponentNameDrawScale;

		private float PlayerNameDrawScale;

		private bool DisableMonsterCatcher;

		public TurnBanners(SpriteFont GameFont, bool _DisableMonsterCatcher = false)
		{
			TurnBanners.NameJustChanged = false;
			this.textframeblock = new TextFrameBlock(Localization.GetText(1982));
			this.textframeblock.bActive = false;
			this.TargetPosition = new Microsoft.Xna.Framework.Vector2(Game1.ReferenceScreenRes.X * 0.12f, Game1.ReferenceScreenRes.Y * 0.1f);
			this.StartPositionOffsetToLeftOfTargetPosition = new Microsoft.Xna.Framework.Vector2(Game1.ReferenceScreenRes.X * 0.3f, 0f);
			this.trophydice = new TrophyDice(false, Microsoft.Xna.Framework.Vector2.Zero, 1f);
			this.TextFade = new GameObject();
			this.pvp_PlayerTrophies = new PixelDice.PVP_Criticals.PVP_PlayerHUD_Trophies();
			// The player name scale is computed once here, while the opponent's is recomputed on
			// every update. Both are capped at 4.
			this.PlayerNameDrawScale = Math.Min(TextFunctions.GetStringPercentageReScaledToSpecificLength(SignInController.mInstance.GetDisplayName(), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", GameFont, false), 4f);
			this.DisableMonsterCatcher = _DisableMonsterCatcher;
		}

		/// <summary>
		/// Each call gives the block identical start and end points at an off-screen position, so
		/// it holds still there instead of sliding.
		/// </summary>
		public void forceresetallturnbannersAtStartOfSCreen()
		{
			this.textframeblock.SetLerpLocations(this.TargetPosition - this.StartPositionOffsetToLeftOfTargetPosition, this.TargetPosition - this.StartPositionOffsetToLeftOfTargetPosition);
			this.textframeblock.SetLerpLocations(new Microsoft.Xna.Framework.Vector2(Game1.ReferenceScreenRes.X, 0f) + new Microsoft.Xna.Framework.Vector2(-this.TargetPosition.X, this.TargetPosition.Y) + this.StartPositionOffsetToLeftOfTargetPosition, new Microsoft.Xna.Framework.Vector2(Game1.ReferenceScreenRes.X, 0f) + new Microsoft.Xna.Framework.Vector2(-this.TargetPosition.X, this.TargetPosition.Y) + this.StartPositionOffsetToLeftOfTargetPosition);
		}

		/// <summary>
		/// With End set, the banner lerps from wherever it is back to the off-screen point of the
		/// side playerTurn names. Otherwise it gets that side's text and colours and lerps in from
		/// off screen. In both cases the block is activated and playerturn is stored for drawing.
		/// </summary>
		public void SetTurnBannerTransition(bool playerTurn, bool End)
		{
			if (End)
			{
				if (playerTurn)
				{
					this.textframeblock.SetLerpLocations(this.textframeblock.vLocation, this.TargetPosition - this.StartPositionOffsetToLeftOfTargetPosition);
				}
				else
				{
					this.textframeblock.SetLerpLocations(this.textframeblock.vLocation, new Microsoft.Xna.Framework.Vector2(Game1.ReferenceScreenRes.X, 0f) + new Microsoft.Xna.Framework.Vector2(-this.TargetPosition.X, this.TargetPosition.Y) + this.StartPositionOffsetToLeftOfTargetPosition);
				}
				this.textframeblock.TransitioningOffScreen = true;
			}
			this.playerturn = playerTurn;
			this.textframeblock.bActive = true;
			if (!End)
			{
				if (playerTurn)
				{
					this.textframeblock.textstring = Localization.GetText(1982);
					Microsoft.Xna.Framework.Color goldenrod = Microsoft.Xna.Framework.Color.Goldenrod;
					// Goldenrod's byte channels are divided by 255 to give the 0..1 components
					// that SetColours takes.
					this.textframeblock.TextStringGameObject.SetColours(false, 0f, goldenrod.R / 255f, goldenrod.G / 255f, goldenrod.B / 255f, goldenrod.R / 255f, goldenrod.G / 255f, goldenrod.B / 255f);
					this.textframeblock.SetLerpLocations(this.TargetPosition - this.StartPositionOffsetToLeftOfTargetPosition, this.TargetPosition);
					this.textframeblock.SetColours(false, 0f, 0.4f, 0.3f, 0f, 0.4f, 0.3f, 0f);
				}
				else
				{
					this.textframeblock.textstring = Localization.GetText(1983);
					Microsoft.Xna.Framework.Color yellowGreen = Microsoft.Xna.Framework.Color.YellowGreen;
					this.textframeblock.TextStringGameObject.SetColours(false, 0f, yellowGreen.R / 255f, yellowGreen.G / 255f, yellowGreen.B / 255f, yellowGreen.R / 255f, yellowGreen.G / 255f, yellowGreen.B / 255f);
					this.textframeblock.SetLerpLocations(new Microsoft.Xna.Framework.Vector2(Game1.ReferenceScreenRes.X, 0f) + this.StartPositionOffsetToLeftOfTargetPosition + new Microsoft.Xna.Framework.Vector2(-this.TargetPosition.X, this.TargetPosition.Y), new Microsoft.Xna.Framework.Vector2(Game1.ReferenceScreenRes.X, 0f) + new Microsoft.Xna.Framework.Vector2(-this.TargetPosition.X, this.TargetPosition.Y));
					this.textframeblock.SetColours(false, 0f, 0.8f, 0.2f, 0.1f, 0.8f, 0.2f, 0.1f);
				}
				this.textframeblock.TransitioningOffScreen = false;
			}
		}

		public bool UpdateTurnBanners(float DeltaTime, Microsoft.Xna.Framework.Vector2[] MultiTouchTapArray, SpriteFont GameFont)
		{
			// Recomputed every frame because PVP_GameManager.OpponentDisplayName is read fresh
			// here rather than stored.
			this.OpponentNameDrawScale = Math.Min(TextFunctions.GetStringPercentageReScaledToSpecificLength(PVP_GameManager.OpponentDisplayName, "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", GameFont, false), 4f);
			this.textframeblock.UpdateTextBlock(DeltaTime);
			if (TurnBanners.NameJustChanged)
			{
				// Restarts the alpha ramp of TextFade, whose fAlpha is used to draw the attacking
				// monster's name.
				this.TextFade.SetAlpha(false, 0.3f, 0f, 1f);
				TurnBanners.NameJustChanged = false;
			}
			this.TextFade.UpdateColours(DeltaTime);
			bool result = false;
			// Any tap with positive X inside the 200 by 100 box centred at (124, 150) sets the
			// result. Consumed entries, such as those moved to -10000 by the smash button, fail
			// the X test.
			if (TurnBanners.CanBuyPremiumCatcher && Game1.PlayerTakingTurn)
			{
				for (int i = 0; i < MultiTouchTapArray.Length; i++)
				{
					if (MultiTouchTapArray[i].X > 0f && MathStuff.CheckPointCollision(true, new Microsoft.Xna.Framework.Vector2(124f, 150f), 1f, 200f, 100f, MultiTouchTapArray[i]))
					{
						result = true;
					}
				}
			}
			// PVP always reports no tap but still updates the trophy HUD. DisableMonsterCatcher is
			// checked after this, so that HUD keeps updating even when the catcher is off.
			if (Game1.PVP_Active)
			{
				result = false;
				this.pvp_PlayerTrophies.PVP_PlayerHUD_Update(DeltaTime);
			}
			if (this.DisableMonsterCatcher)
			{
				return false;
			}
			return result;
		}

		public void DrawTurnBanners(SpriteBatch pointspritebatchtoplayer, Texture2D HUDSheet, SpriteFont GameFont, Texture2D SpriteSheet, bool TreasureRoomActiveNow)
		{
			if (Game1.PVP_Active)
			{
				Microsoft.Xna.Framework.Vector2 position = new Microsoft.Xna.Framework.Vector2(980f, Game1.ReferenceScreenRes.Y * 0.1f);
				TextFunctions.DrawTextWithDropShadow(PVP_GameManager.OpponentDisplayName, this.OpponentNameDrawScale, new Microsoft.Xna.Framework.Vector2(25f + position.X, 120f), Microsoft.Xna.Framework.Color.White, 1f, GameFont, pointspritebatchtoplayer, Game1.ReferenceScreenRes, true, true);
				this.trophydice.DrawTrophyDice(pointspritebatchtoplayer, SpriteSheet, new Microsoft.Xna.Framework.Vector2(925f, 185f));
				Microsoft.Xna.Framework.Color color = Microsoft.Xna.Framework.Color.White;
				// The result text is green when the player lost but still has vulnerable dice, and
				// red when the player won and the opponent has vulnerable dice. It stays white in
				// every other case, including while the game is still running.
				if (PVP_GameManager.PVPGameComplete)
				{
					if (Game1.LevelFailed)
					{
						if (PVP_GameManager.PlayerVulnerableDice > 0)
						{
							color = new Microsoft.Xna.Framework.Color(0.2f, 0.9f, 0.2f);
						}
					}
					else if (PVP_GameManager.OponentVulnerableDice > 0)
					{
						color = new Microsoft.Xna.Framework.Color(0.9f, 0.2f, 0.2f);
					}
				}
				// The lerper's transitioning value is truncated to int, so the count ticks in
				// whole numbers as it animates.
				TextFunctions.DrawTextWithDropShadow(string.Concat(new object[]
				{
					Localization.GetText(1392),
					(int)this.pvp_PlayerTrophies.OpponentResultsNumberLerper.CurrentTransitioningValue
				}), 3f, new Microsoft.Xna.Framework.Vector2(25f + position.X, 170f), color, 1f, GameFont, pointspritebatchtoplayer, Game1.ReferenceScreenRes, true, true, false, 1f, 2);
				this.pvp_PlayerTrophies.PVP_PlayerHUD_Draw(pointspritebatchtoplayer, SpriteSheet, GameFont, this.PlayerNameDrawScale);
				if (PixelDice.PVP_Mode.PVPBattleRecord_Manager.ThisIsARevengeBattle)
				{
					string text = "";
					if (PixelDice.PVP_Mode.PVPBattleRecord_Manager.RevengeCounter > 0)
					{
						text = Localization.GetText(1984) + (PixelDice.PVP_Mode.PVPBattleRecord_Manager.RevengeCounter + 1);
					}
					TextFunctions.DrawJustifiedText(Localization.GetText(1985), 4f, new Microsoft.Xna.Framework.Vector2(Game1.ReferenceScreenRes.X * 0.5f, 50f), new Microsoft.Xna.Framework.Color(0.8f, 0f, 0f), 1f, GameFont, pointspritebatchtoplayer, true, false);
					// The count shown adds InsuranceDogDiceCountForRevengeBattle to the opponent's
					// vulnerable dice.
					TextFunctions.DrawJustifiedText(Localization.GetText(1986) + (PVP_GameManager.OponentVulnerableDice + PVP_GameManager.InsuranceDogDiceCountForRevengeBattle), 3f, new Microsoft.Xna.Framework.Vector2(Game1.ReferenceScreenRes.X * 0.5f, 80f), Microsoft.Xna.Framework.Color.White, 0.7f, GameFont, pointspritebatchtoplayer, true, true);
				}
			}
			// Outside PVP the monster name is drawn relative to the banner, so it moves with the
			// slide, and it fades with TextFade.
			if (!this.playerturn && Game1.CurrentAttackingMonsterName != null && !Game1.PVP_Active)
			{
				TextFunctions.DrawTextWithDropShadow(Game1.CurrentAttackingMonsterName, 4f, this.textframeblock.vLocation + new Microsoft.Xna.Framework.Vector2(95f, 40f), Microsoft.Xna.Framework.Color.White, this.TextFade.fAlpha, GameFont, pointspritebatchtoplayer, Game1.ReferenceScreenRes, true, true);
			}
			this.textframeblock.DrawTextBlock(pointspritebatchtoplayer, HUDSheet, GameFont);
			if (this.playerturn && ShopController.shopinventorystatus != null && !Game1.PVP_Active && !this.DisableMonsterCatcher)
			{
				// The item list is anchored 100 units left of the banner's current X at the top of
				// the screen, so it follows the banner as it slides.
				ShopController.shopinventorystatus.DrawItemListForBanner(pointspritebatchtoplayer, SpriteSheet, new Microsoft.Xna.Framework.Vector2(this.textframeblock.vLocation.X - 100f, 0f), GameFont, TreasureRoomActiveNow);
			}
		}
	}
}
