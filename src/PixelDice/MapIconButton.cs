/*
 * Draws and drives one tappable zone icon on the world map, with its name text, a pulsing
 * exclamation marker and, while the first area has no completed levels, a shared tutorial arrow.
 * Each frame UpdateWorldIconButton hit-tests taps, then UpdateScaleAndColou eases scale toward
 * TargetScale and recomputes an offset so zooming spreads icons out from a fixed screen point.
 * ResestForMenuStart sets that point and the default scale before any zoom. CheckForUnlckedLevel
 * switches between locked and unlocked looks, and DrawMapIcons renders from the state these
 * methods leave.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using System;
using System.Runtime.CompilerServices;

namespace PixelDice
{
	internal class MapIconButton : GameObject
	{
		/// <summary>
		/// Index is cast straight to WorldMapZone; a value with no matching case leaves the sprite
		/// rectangle, position and names unset.
		/// </summary>
		public MapIconButton(int Index)
		{
			this.DrawtoRectangle = true;
			this.worldmapzone = (WorldMapZone)Index;
			this.SetDrawRectangleAndPosition();
			base.SetDrawOriginToCentre();
			this.scale = 5f;
			this.Name_GameObject = new GameObject();
			this.Name_GameObject.vLocation = this.vLocation;
			// Puts the name below the icon by half its drawn height plus 10, scaled by screen
			// ratio; Arena's height 20 at scale 5 gives 60 before scaling.
			this.Name_GameObject.vLocation.Y = this.Name_GameObject.vLocation.Y + (DrawRect.Height * this.scale * 0.5f + 10f) * Game1.ScreenRationReductionMultiplier.Y;
			this.Exclaim = new GameObject();
			this.Exclaim.DrawRect = new Rectangle(470, 250, 4, 13);
			this.Exclaim.DrawtoRectangle = true;
			this.Exclaim.DrawOrigin = new Vector2(7f, 8f);
			this.Exclaim.scale = 3f;
			this.DrawExclaim = true;
			this.Exclaim.SetAllColours(1f, 1f, 0.4f);
			// Stored as an offset, not a position: DrawMapIcons subtracts it from the icon
			// location, which puts the marker above the icon.
			this.Exclaim.vLocation = new Vector2(0f, DrawRect.Height * this.scale * 0.5f + 5f);
			this.SetZoomIn(true);
			// The arrow is static, so only the first icon built while area 0 has no completed
			// levels creates it, and every icon shares it.
			if (Player.CompletedLevelsPerArea[0] == 0 && MapIconButton.tutorialarrow == null)
			{
				MapIconButton.tutorialarrow = new TutorialArrow(false);
			}
		}

		public void SetDailyDungeonName()
		{
			this.AreaName = DailyDungeonStringConverter.DungeonName;
		}

		public void SetDrawRectangleAndPosition()
		{

			// A negative offset shifts every icon upward, scaled by screen ratio.
			float yOffset = -15f * Game1.ScreenRatioUpwardsMultiplier.Y;
			switch (this.worldmapzone)
			{
				case WorldMapZone.Arena:
					this.DrawRect = new Rectangle(530, 170, 19, 20);
					this.vLocation = new Vector2(240f, 210f + yOffset);
					this.AreaName = SEngine.Localization.Localization.GetText(1091);
					this.AreaName2 = SEngine.Localization.Localization.GetText(1092);
					return;
				case WorldMapZone.DailyDungeon:
					this.DrawRect = new Rectangle(512, 233, 29, 19);
					this.vLocation = new Vector2(250f, 472f + yOffset);
					this.AreaName = SEngine.Localization.Localization.GetText(1407);
					this.AreaName2 = SEngine.Localization.Localization.GetText(1408);
					return;
				// This zone sets no second name, so AreaName2 keeps whatever it held before.
				case WorldMapZone.RiskyTower:
					this.DrawRect = new Rectangle(636, 170, 23, 29);
					this.vLocation = new Vector2(820f, 285f + yOffset);
					this.AreaName = SEngine.Localization.Localization.GetText(1090);
					return;
				case WorldMapZone.NearbyVillage:
					this.DrawRect = new Rectangle(512, 172, 17, 18);
					this.vLocation = new Vector2(110f, 270f + yOffset);
					this.AreaName = SEngine.Localization.Localization.GetText(1080);
					this.AreaName2 = SEngine.Localization.Localization.GetText(1081);
					return;
				case WorldMapZone.ValleyofTombs:
					this.DrawRect = new Rectangle(550, 174, 19, 16);
					this.vLocation = new Vector2(335f, 350f + yOffset);
					this.AreaName = SEngine.Localization.Localization.GetText(1082);
					this.AreaName2 = SEngine.Localization.Localization.GetText(1083);
					return;
				case WorldMapZone.CavesofHotFire:
					this.DrawRect = new Rectangle(597, 174, 20, 16);
					this.vLocation = new Vector2(485f, 328f + yOffset);
					this.AreaName = SEngine.Localization.Localization.GetText(1084);
					this.AreaName2 = SEngine.Localization.Localization.GetText(1085);
					return;
				case WorldMapZone.ForestofTrees:
					this.DrawRect = new Rectangle(569, 174, 27, 16);
					this.vLocation = new Vector2(625f, 220f + yOffset);
					this.AreaName = SEngine.Localization.Localization.GetText(1086);
					this.AreaName2 = SEngine.Localization.Localization.GetText(1087);
					return;
				case WorldMapZone.Lake:
					this.DrawRect = new Rectangle(618, 177, 17, 13);
					this.vLocation = new Vector2(635f, 450f + yOffset);
					this.AreaName = SEngine.Localization.Localization.GetText(1088);
					this.AreaName2 = SEngine.Localization.Localization.GetText(1089);
					return;
				case WorldMapZone.MonsterIsland:
					this.DrawRect = new Rectangle(612, 225, 23, 18);
					this.vLocation = new Vector2(850f, 480f + yOffset);
					this.AreaName = TransitionalText.AreaName08;
					this.AreaName2 = TransitionalText.AreaName08B;
					return;
				default:
					return;
			}
		}

		public bool UpdateWorldIconButton(float DeltaTime, Vector2 Offset, Vector2[] MultiTouchTapArray)
		{
			bool fTapped = false;
			for (int i = 0; i < MultiTouchTapArray.Length; i++)
			{
				// Taps with X at or below 0 count as empty, and after the first hit the remaining
				// taps are skipped.
				if (!fTapped && MultiTouchTapArray[i].X > 0f)
				{
					fTapped = MathStuff.CheckPointCollision(true, this.vLocation, this.scale, this.DrawRect.Width, this.DrawRect.Height, MultiTouchTapArray[i]);
					if (fTapped && WorldMap.ViewingMapNotQuests)
					{
						// On the map view the consumed tap is moved off-screen, so later buttons
						// given the same array cannot also react to it.
						MultiTouchTapArray[i] = new Vector2(-1000f, -1000f);
					}
				}
			}
			// A locked icon still swallows the tap but plays the wrong-input sound and reports no
			// tap.
			if (!this.Enabled && fTapped && WorldMap.ViewingMapNotQuests)
			{
				fTapped = false;
				Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Wrong);
			}
			this.UpdateScaleAndColou(DeltaTime);
			return fTapped;
		}

		public void UpdateScaleAndColou(float DeltaTime)
		{

			if (!WorldMapNewAreaReveal.WorldMapReveal.ScreenIsActive)
			{
				base.UpdateColours(DeltaTime);
				// The clamp below makes the delay land on exactly 0, which this equality test
				// needs before name colours update again.
				if (this.UpdateNameCol_Delay == 0f)
				{
					this.Name_GameObject.UpdateColours(DeltaTime);
				}
				else
				{
					this.UpdateNameCol_Delay -= DeltaTime;
					this.UpdateNameCol_Delay = Math.Max(0f, this.UpdateNameCol_Delay);
				}
			}
			if (this.scale != this.TargetScale)
			{
				if (this.scale < this.TargetScale)
				{
					// Moves by ZoomSpeed times DeltaTime and clamps so it never overshoots: from 0
					// toward 5 at speed 20 with steps of 0.1, scale goes 2, 4, then 5 instead of
					// 6.
					this.scale += DeltaTime * this.ZoomSpeed;
					this.scale = Math.Min(this.scale, this.TargetScale);
				}
				else
				{
					this.scale -= DeltaTime * this.ZoomSpeed;
					this.scale = Math.Max(this.scale, this.TargetScale);
				}
				// Pushes the icon away from the zoom centre in proportion to the extra scale; at
				// DefaultWorldScale the factor is 0, and at double it an icon 100 px right of
				// centre is drawn 100 px further right.
				this.DrawOffsetForZoomingInAndOut = (this.vLocation - MapIconButton.PositionOfrOriginalObject) * (this.scale / MapIconButton.DefaultWorldScale - 1f);
			}
			if (this.DrawExclaim || this.NewZone)
			{
				this.Exclaim.AlphaCycle(0.5f, 1f, 0.5f);
				this.Exclaim.UpdateColours(DeltaTime);
			}
			if (Player.CompletedLevelsPerArea[0] == 0 && this.worldmapzone == WorldMapZone.Arena && MapIconButton.tutorialarrow != null)
			{
				MapIconButton.tutorialarrow.UpdateTutorialArrow(DeltaTime);
			}
		}

		public void ResestForMenuStart(Player localplayer)
		{
			// Matches the resting target SetZoomIn(true) sets, so the zoom offset settles at zero
			// once the icon is at rest.
			MapIconButton.DefaultWorldScale = 5f * Game1.ScreenRationReductionMultiplier.Y;
			this.Enabled = true;
			MapIconButton.PositionOfrOriginalObject = Game1.ReferenceScreenRes * 0.5f;
			// Starting at 0 makes the icon grow in from nothing.
			this.scale = 0f;
			this.SetAlpha(false, 0f, 1f, 1f);
			this.SetZoomIn(true);
			this.SetDrawRectangleAndPosition();
			this.CheckForUnlckedLevel(localplayer);
		}

		public void CheckForUnlckedLevel(Player localplayer)
		{
			// Rebuilds DrawRect first because the locked branch shifts DrawRect.Y; without the
			// reset each call would move it further down the sheet.
			this.SetDrawRectangleAndPosition();
			this.NewZone = false;
			if (Player.CompletedLevelsPerArea != null)
			{
				// A true result gives the locked look; zones for which neither branch applies keep
				// their earlier Enabled state and colours.
				bool fLevelUnlocked = LevelUnlockingCalculator.CheckForAreanUnlocked(this.worldmapzone, localplayer);
				if (fLevelUnlocked)
				{
					// Selects the sprite two rows down, each row being Height plus a 1 px gap:
					// Arena's Y of 170 with height 20 becomes 212.
					this.DrawRect.Y = this.DrawRect.Y + (this.DrawRect.Height + 1) * 2;
					base.SetAllColours(0f, 0f, 0f);
					this.Enabled = false;
					base.SetAlpha(false, 0f, MapIconButton.LockedAlpha, MapIconButton.LockedAlpha);
					LevelUnlockingCalculator.GetLockedAreaStrings(out this.AreaName, out this.AreaName2, this.worldmapzone);
				}
				else if (LevelUnlockingCalculator.GetWorldZoneToInt(this.worldmapzone) > -1)
				{
					// An icon going from disabled to enabled outside the quest view raises the
					// static ForceZoomOut flag.
					if (!this.Enabled && !WorldMap.ViewingMapNotQuests)
					{
						MapIconButton.ForceZoomOut = true;
					}
					this.Enabled = true;
					base.SetAllColours(1f, 1f, 1f);
					if (Player.CompletedLevelsPerArea[LevelUnlockingCalculator.GetWorldZoneToInt(this.worldmapzone)] == 0 && this.worldmapzone != WorldMapZone.Arena)
					{
						this.NewZone = true;
					}
				}
			}
			// Recomputed on every call, whether the icon is locked or not.
			this.DrawExclaim = LevelUnlockingCalculator.DoesThisZoneHaveANewLevel(true, this.worldmapzone, localplayer);
		}

		public void ZoomBackToNormalFromNothing(Player localplayer)
		{
			this.CheckForUnlckedLevel(localplayer);
			this.SetZoomIn(true);
			base.SetAlpha(false, 0.5f, 0f, 1f);
			this.Name_GameObject.SetAlpha(false, 0.8f, 0f, 1f);
			if (!this.Enabled)
			{
				// Locked icons fade only up to LockedAlpha.
				this.fTargetAlpha = MapIconButton.LockedAlpha;
			}
			// Assigned after SetZoomIn, which writes 20, so this faster zoom is the one used.
			this.ZoomSpeed = 400f;
		}

		public void SetZoomIn(bool FromZeroToNormal)
		{
			if (FromZeroToNormal)
			{
				this.TargetScale = 5f * Game1.ScreenRationReductionMultiplier.Y;
				this.ZoomSpeed = 20f;
				return;
			}
			// Zooms past normal size while fading icon and name out; at speed 200 from 5 it
			// reaches 90 after 0.425 units of DeltaTime.
			this.TargetScale = 90f;
			this.ZoomSpeed = 200f;
			this.SetAlpha(true, 0.3f, 1f, 0f);
			this.Name_GameObject.SetAlpha(true, 0.2f, 0f, 0f);
		}

		public void DrawMapIcons(SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset, SpriteFont GameFont, Texture2D SpriteSheet)
		{
			if (this.worldmapzone == WorldMapZone.MonsterIsland)
			{
				// With the flag set only this icon's sprite is skipped; its names and marker are
				// still drawn.
				if (!Game1.Feature_MonsterIslandDisabled)
				{
					base.Draw(pointspritebatch, HUDSheet, this.vLocation + Offset + this.DrawOffsetForZoomingInAndOut, this.scale, 0f, true);
				}
			}
			else
			{
				base.Draw(pointspritebatch, HUDSheet, this.vLocation + Offset + this.DrawOffsetForZoomingInAndOut, this.scale, 0f, true);
			}
			if (this.AreaName != null)
			{
				TextFunctions.DrawTextWithDropShadow(this.AreaName, 2f, this.Name_GameObject.vLocation + Offset, this.Name_GameObject.GetColour(), this.Name_GameObject.fAlpha, GameFont, pointspritebatch, Game1.ReferenceScreenRes, false, false);
				if (this.AreaName2 != null)
				{
					// The second name line sits 15 px lower, scaled by screen ratio.
					TextFunctions.DrawTextWithDropShadow(this.AreaName2, 2f, this.Name_GameObject.vLocation + Offset + new Vector2(0f, 15f * Game1.ScreenRatioUpwardsMultiplier.Y), this.Name_GameObject.GetColour(), this.Name_GameObject.fAlpha, GameFont, pointspritebatch, Game1.ReferenceScreenRes, false, false);
				}
			}
			if (this.DrawExclaim && this.Enabled)
			{
				if (Game1.tutorialmode != ActiveTutorialMode.Menu_TownRevealClickToTown && Game1.tutorialmode != ActiveTutorialMode.Menu_TownReveal_IntroduceTown)
				{
					// The marker offset grows with the zoom ratio so it keeps the same relative
					// distance above the icon, and its alpha is multiplied by the name's so both
					// fade together.
					this.Exclaim.Draw(pointspritebatch, HUDSheet, this.vLocation + Offset - this.Exclaim.vLocation * (this.scale / (5f * Game1.ScreenRationReductionMultiplier.Y)) + this.DrawOffsetForZoomingInAndOut, this.Exclaim.scale, 0f, true, this.Exclaim.DrawRect, this.Exclaim.fAlpha * this.Name_GameObject.fAlpha, this.Exclaim.GetColour());
				}
				if (Player.CompletedLevelsPerArea[0] == 0 && MapIconButton.tutorialarrow != null)
				{
					// The arrow sits 80 px above the icon and copies its alpha.
					MapIconButton.tutorialarrow.vLocation = this.vLocation + Offset + this.DrawOffsetForZoomingInAndOut + new Vector2(0f, -80f);
					MapIconButton.tutorialarrow.fAlpha = this.fAlpha;
					MapIconButton.tutorialarrow.DrawTutorialArrow(pointspritebatch, SpriteSheet);
				}
			}
			if (this.NewZone)
			{
				// Overlays the sprite two rows below the current one at a fifth of the icon alpha,
				// pulsing with the marker's alpha cycle.
				base.Draw(pointspritebatch, HUDSheet, this.vLocation + Offset + this.DrawOffsetForZoomingInAndOut, this.scale, 0f, true, new Rectangle(this.DrawRect.X, this.DrawRect.Y + this.DrawRect.Height * 2 + 2, this.DrawRect.Width, this.DrawRect.Height), this.fAlpha * this.Exclaim.fAlpha * 0.2f, Color.White);
			}
		}

		private static float LockedAlpha = 0.8f;

		private static TutorialArrow tutorialarrow;
		/// <summary>
		/// Shared by all icons and overwritten in ResestForMenuStart with the screen-ratio value.
		/// </summary>
		private static float DefaultWorldScale = 5f;
		internal static bool ForceZoomOut;
		public WorldMapZone worldmapzone;
		public bool Enabled;
		public string AreaName;

		private string AreaName2;

		public GameObject Name_GameObject;

		public float TargetScale;

		private float ZoomSpeed;

		/// <summary>
		/// Screen centre set in ResestForMenuStart; zoom offsets are measured from it.
		/// </summary>
		public static Vector2 PositionOfrOriginalObject;

		private Vector2 DrawOffsetForZoomingInAndOut;

		/// <summary>
		/// Counts down in DeltaTime units before name colours start updating.
		/// </summary>
		public float UpdateNameCol_Delay;

		private GameObject Exclaim;

		public bool DrawExclaim;

		/// <summary>
		/// True for an unlocked area other than the Arena with no completed levels; it drives the
		/// pulsing overlay.
		/// </summary>
		private bool NewZone;
	}
}
