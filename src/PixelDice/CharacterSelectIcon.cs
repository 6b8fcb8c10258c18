/*
 * Holds one icon on a character-select grid, easing it between a current and a target
 * position-and-scale and reporting taps once it stops moving. SetUpStatus picks the icon's sprite,
 * overlay and locked state from its type. The Lerp methods set a new target and reset the timer,
 * and UpdateIcon then moves the icon frame by frame, or hit-tests the touch array once it has
 * arrived. DrawCharacterSelectIcon picks one look from the mode and selection flags and uses the
 * static DrawFrame for the frame and its symbol. X and Y of LocationAndScale feed vLocation and
 * its Z feeds scale, and the three must stay in step.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Localization;

namespace PixelDice;

/// <summary>
/// vLocation, scale, DrawRect, DrawOrigin, fAlpha, Draw, GetColour and UpdateColours are used here
/// but not declared in this class.
/// </summary>
internal class CharacterSelectIcon: GameObject
{
	/// <summary>
	/// Updated and drawn together with the icon only while Game1.Feature_Enhance_FuseDisabled is
	/// false; its tap result leaves UpdateIcon through TouchedEnhance.
	/// </summary>
	private CharacterSelectIcon_Boost_SubButton BoostButton;

	/// <summary>
	/// When true, UpdateIcon still animates the icon and updates the boost button but always
	/// returns false.
	/// </summary>
	public bool DisableTaps;

	/// <summary>
	/// Set from SetUpStatus's HeroNotMonster_WillDrawStamina; the draw paths call the stamina
	/// routines only when it is true.
	/// </summary>
	public bool HasStaminaTimer;

	/// <summary>
	/// Vertical distance below the icon's location where the stamina panel is placed. It is static
	/// so that the static DrawStaminaLives can place the lives row and refresh text against the
	/// same point.
	/// </summary>
	private static float StaminaOffset = 45f;

	/// <summary>
	/// Stored by SetUpStatus and passed on to DrawStaminaLives when the stamina panel is drawn.
	/// </summary>
	private int HeroID_ifthisisahero;

	/// <summary>
	/// Source rectangle for the exclamation sprite, used as DrawRect for empty backup and empty
	/// active slots and as symbol 1 in DrawFrame.
	/// </summary>
	internal static Rectangle ExclaimRect = new Rectangle(209, 17, 2, 8);

	/// <summary>
	/// 12x12 low-res frame, drawn around its centre at origin (6, 6); CheckForTaps also uses its
	/// size as the hit box.
	/// </summary>
	internal static Rectangle FrameRect = new Rectangle(192, 16, 12, 12);

	/// <summary>
	/// 24x24 frame for monster portrait mode, drawn with origin (12, 12) and used as the hit box in
	/// that mode.
	/// </summary>
	internal static Rectangle HighResFrameRect = new Rectangle(212, 0, 24, 24);

	/// <summary>
	/// Draws only the DrawRect sprite plus the large stamina panel. With MonsterPortraitMode off,
	/// UpdateIcon does no hit-test in this mode. SetUpStatus resets it to false, so set it after
	/// that call.
	/// </summary>
	public bool PortraitMode;

	/// <summary>
	/// Checked before PortraitMode in UpdateIcon but after it in DrawCharacterSelectIcon;
	/// SetToEmptyActiveMonsterSlot clears it.
	/// </summary>
	public bool MonsterPortraitMode;

	/// <summary>
	/// Selects the fast-flashing frame look; Deselect and SetToEmptyActiveMonsterSlot clear it.
	/// </summary>
	public bool HotSelected;

	/// <summary>
	/// Set by SetUpStatus for the five padlocked icon types, and decides whether the padlock
	/// drawing branch is used.
	/// </summary>
	public bool LockedCharacter;

	/// <summary>
	/// The yellow exclamation is drawn only while the select screen is in LevelSelect mode.
	/// </summary>
	public bool ExclaimSelected;

	/// <summary>
	/// Set only by SetOverridePortraitRectangle and cleared by SetUpStatus, so the override must be
	/// applied after SetUpStatus.
	/// </summary>
	private bool OverrideSmallRect;

	/// <summary>
	/// Replaces the clipped face rectangle in the small-face draws. The draw origin is still worked
	/// out from DrawRect's size.
	/// </summary>
	private Rectangle OverrideSMallFaceDrawRectangle;

	/// <summary>
	/// Drawn as a frame with a question mark. It is checked before LockedCharacter, so it takes
	/// priority over the padlock look.
	/// </summary>
	public bool ComingSoon;

	/// <summary>
	/// Created by SetUpProgressBarForLockedHero.
	/// </summary>
	internal GenericDrawableBar Unlockprogressbar;

	/// <summary>
	/// Static, so every icon shares it; DrawLockedHeroInfo prints it under the heading.
	/// </summary>
	public static string UnlockedTargetString = "";

	/// <summary>
	/// Selects the slow-flashing frame look when HotSelected is false.
	/// </summary>
	public bool Selected;

	/// <summary>
	/// Current animated X, Y and scale in Z; UpdateIcon copies it into vLocation and scale while
	/// moving.
	/// </summary>
	public Vector3 LocationAndScale;

	/// <summary>
	/// UpdateIcon keeps lerping while this differs from LocationAndScale, and it only tests taps
	/// once the two are equal.
	/// </summary>
	public Vector3 TargetLocationAndScale;

	/// <summary>
	/// Progress value passed by ref to MathStuff.LerpVector3; every method that sets a new target
	/// resets it to 0 so the ease starts over.
	/// </summary>
	internal float LerpTimer;

	/// <summary>
	/// Ease-in and ease-out amounts passed to LerpVector3; the constructor sets both to 0.5.
	/// </summary>
	private float EaseIn;

	private float EaseOut;

	/// <summary>
	/// Home position on the grid; LerpOnToSCreen sends the icon back here when it slides on.
	/// </summary>
	public Vector2 OriginalGridLocation;

	internal CharacterSelectIconType IconType;

	/// <summary>
	/// Multiplies DeltaTime before the lerp; with the default 3, one second of frames advances the
	/// lerp by three seconds' worth.
	/// </summary>
	public float LerpMultiplier;

	/// <summary>
	/// SetToEmptyActiveMonsterSlot sets this to -1.
	/// </summary>
	public int PetMonsterControllerID;

	public bool IsOnPVPScreen;

	/// <summary>
	/// Sprite that sits next to the character sprite on the sheet: one width plus a 1-pixel gap to
	/// the right for non-heroes, or one height plus 1 above for heroes. It is tinted with
	/// SecondaryColour.
	/// </summary>
	public Rectangle OverlayRectangle;

	/// <summary>
	/// Copy of OverlayRectangle drawn at full size in monster portrait mode.
	/// </summary>
	public Rectangle HiResOverlayRectangle;

	/// <summary>
	/// True when SecondaryColour.X is zero or more; a negative X means no overlay.
	/// </summary>
	public bool DrawWithOverLay;

	/// <summary>
	/// RGB tint from 0 to 1 for the overlay; SetToEmptyActiveMonsterSlot stores (-1, -1, -1) to
	/// turn the overlay off.
	/// </summary>
	public Vector3 SecondaryColour;

	public bool IsHero;

	/// <summary>
	/// X and Y give the screen position and Z the scale. Current and target start equal, so the
	/// first UpdateIcon hit-tests at once instead of animating.
	/// </summary>
	public CharacterSelectIcon(Vector3 TheLocationAndScale)
	{
		// Z is scaled before the copies, so LocationAndScale, TargetLocationAndScale and scale all
		// hold the scaled size, as LerpToSpecificPoint's targets do.
		TheLocationAndScale.Z *= Sengine.UltraWideSreenDownardsMultiplier;
		LocationAndScale = TheLocationAndScale;
		TargetLocationAndScale = LocationAndScale;
		vLocation = new Vector2(TheLocationAndScale.X, TheLocationAndScale.Y);
		scale = TheLocationAndScale.Z;
		// The starting position becomes the home that LerpOnToSCreen returns to.
		OriginalGridLocation = vLocation;
		EaseIn = 0.5f;
		EaseOut = 0.5f;
		LerpMultiplier = 3f;
		BoostButton = new CharacterSelectIcon_Boost_SubButton();
	}

	public void SetToComingSoon()
	{
		ComingSoon = true;
	}

	/// <summary>
	/// Pins every stored X to 300, so the info icon stays at that X whatever target it was given; Y
	/// and scale are left alone.
	/// </summary>
	public void SetUpLockedInfo()
	{
		float pinnedX = 300f;
		LocationAndScale.X = pinnedX;
		TargetLocationAndScale.X = pinnedX;
		vLocation.X = pinnedX;
		OriginalGridLocation.X = pinnedX;
	}

	public float GetMonsterPortraitScale()
	{
		// Returns the largest scale that fits DrawRect in a square of Largescale * 9 on both axes.
		// For example, with Largescale 4 the box is 36, and an 18x12 rect gives min(2, 3) = 2.
		float boxSize = CharacterSelect.Largescale * 9f;
		return Math.Min(boxSize / DrawRect.Width, boxSize / DrawRect.Height);
	}

	public void SetUpProgressBarForLockedHero(int HeroIndex)
	{
		// Each call replaces any earlier bar with a new one.
		Unlockprogressbar = new GenericDrawableBar();
	}

	/// <summary>
	/// Returns true when a tap lands on the icon this frame. The boost button and colours update
	/// first. Then the icon either moves toward its target or, once at rest, hit-tests the taps,
	/// never both in one frame. Finally the veto rules can clear a hit.
	/// </summary>
	public bool UpdateIcon(CharacterSlectScreenMode characterSelectScreenMode, ref int SelectedHeroID, float DeltaTime, Vector2[] MultiTouchTapArray, out bool ResetStamina, out bool TouchedEnhance, Vector2 Offset)
	{
		bool result = false;
		ResetStamina = false;
		TouchedEnhance = false;
		if (!Game1.Feature_Enhance_FuseDisabled)
		{
			// The boost button gets the tap array, the hot-selected state and the icon type, and
			// is placed at the icon's offset position at half Largescale.
			TouchedEnhance = BoostButton.UpdateCharacterBoostButton(DeltaTime, MultiTouchTapArray, HotSelected, IconType, MultiTouchTapArray, vLocation + Offset, CharacterSelect.Largescale * 0.5f, HighResFrameRect.Width);
		}
		UpdateColours(DeltaTime);
		// Exact Vector3 equality: the icon counts as moving, and ignores taps, until LerpVector3
		// lands exactly on the target.
		if (TargetLocationAndScale != LocationAndScale)
		{
			MathStuff.LerpVector3(DeltaTime * LerpMultiplier, EaseIn, EaseOut, ref LerpTimer, TargetLocationAndScale, ref LocationAndScale);
			vLocation = new Vector2(LocationAndScale.X, LocationAndScale.Y);
			scale = LocationAndScale.Z;
		}
		else
		{
			for (int i = 0; i < MultiTouchTapArray.Length; i++)
			{
				// A negative X marks an unused touch slot. Once one slot hits, the others are
				// skipped, so the first hit is kept.
				if (!(MultiTouchTapArray[i].X >= 0f) || result || ResetStamina)
				{
					continue;
				}
				if (MonsterPortraitMode)
				{
					// Monster portrait hit box is the 24x24 high-res frame at half Largescale,
					// matching where that frame is drawn.
					result = MathStuff.CheckPointCollision(true, vLocation + Offset, CharacterSelect.Largescale * 0.5f, HighResFrameRect.Height, HighResFrameRect.Width, MultiTouchTapArray[i]);
				}
				else if (!PortraitMode)
				{
					// Normal hit box is 14 wide by 15 times the screen-ratio multiplier tall at
					// the current scale. PortraitMode alone has no branch, so it never registers a
					// hit.
					result = MathStuff.CheckPointCollision(true, vLocation + Offset, scale, 14f, 15f * Game1.ScreenRatioUpwardsMultiplier.Y, MultiTouchTapArray[i]);
				}
			}
		}
		// The vetoes run after the hit-test, so they suppress the result without stopping movement
		// or the boost button.
		if (DisableTaps)
		{
			result = false;
		}
		if (result && CharacterSelect_MonsterSwapButtons.UnnasigningMonster_VisuallyLerping_BlockGridTaps)
		{
			result = false;
		}
		// During this tutorial step only full backup slots and empty active slots accept taps.
		if (result && Game1.tutorialmode == ActiveTutorialMode.Menu_AssignMonster04_TapBuzzoMonsterSlot && IconType != CharacterSelectIconType.BackUpMonster_Full && IconType != CharacterSelectIconType.MonsterSlotActiveEmpty)
		{
			result = false;
		}
		return result;
	}

	public void Deselect()
	{
		Selected = false;
		HotSelected = false;
	}

	/// <summary>
	/// Snaps the drawn position and scale to the target or to the current vector without changing
	/// either vector. If the icon is still moving, the next UpdateIcon overwrites vLocation again
	/// with the lerped value.
	/// </summary>
	public void SetProertiesFromLocationAndScaleVector3(bool CopyTargetToV2Location, bool CopyCUrrentToV2Location)
	{
		if (CopyTargetToV2Location)
		{
			vLocation = new Vector2(TargetLocationAndScale.X, TargetLocationAndScale.Y);
			scale = TargetLocationAndScale.Z;
		}
		else
		{
			vLocation = new Vector2(LocationAndScale.X, LocationAndScale.Y);
			scale = LocationAndScale.Z;
		}
	}

	/// <summary>
	/// Sets the icon's type, sprite, overlay and tint, and clears PortraitMode and
	/// OverrideSmallRect, so those must be set after this call.
	/// </summary>
	public void SetUpStatus(Rectangle DrawRectangleForCharacter, CharacterSelectIconType CharacterSelectIconIconType, int Pet_monsterControllerID, int HeroArrayID, bool HeroNotMonster_WillDrawStamina, Vector3 _SecondaryColour, bool _IsHero)
	{
		SecondaryColour = _SecondaryColour;
		OverlayRectangle = DrawRectangleForCharacter;
		IsHero = _IsHero;
		// Example: a character rect at (40, 80) sized 10x10 puts a non-hero's overlay at X 51, or
		// a hero's at Y 69.
		if (!IsHero)
		{
			OverlayRectangle.X += OverlayRectangle.Width + 1;
		}
		else
		{
			OverlayRectangle.Y -= OverlayRectangle.Height + 1;
		}
		HiResOverlayRectangle = OverlayRectangle;
		if (SecondaryColour.X >= 0f)
		{
			DrawWithOverLay = true;
		}
		else
		{
			DrawWithOverLay = false;
		}
		IsOnPVPScreen = true;
		HeroID_ifthisisahero = HeroArrayID;
		HasStaminaTimer = HeroNotMonster_WillDrawStamina;
		PetMonsterControllerID = Pet_monsterControllerID;
		IconType = CharacterSelectIconIconType;
		BoostButton.LerpOnNew(CharacterSelectIconIconType);
		LockedCharacter = false;
		// The five locked types show the padlock sprite, empty backup slots show the exclamation,
		// and every other type shows the character rectangle.
		switch (CharacterSelectIconIconType)
		{
		case CharacterSelectIconType.HeroLocked:
		case CharacterSelectIconType.BackUpMonster_Locked:
		case CharacterSelectIconType.MonsterSlotActiveLocked:
		case CharacterSelectIconType.HeroLocked_Info:
		case CharacterSelectIconType.BackUpMonsterSlotPremium:
			DrawRect = Dice.PadlockRect;
			LockedCharacter = true;
			break;
		case CharacterSelectIconType.BackUpMonster_Empty:
			DrawRect = ExclaimRect;
			break;
		default:
			DrawRect = DrawRectangleForCharacter;
			break;
		}
		SetDrawOriginToCentre();
		// Y is then replaced by the full height, so the sprite hangs with its bottom edge on
		// vLocation in the PortraitMode draw.
		DrawOrigin.Y = DrawRect.Height;
		PortraitMode = false;
		OverrideSmallRect = false;
	}

	/// <summary>
	/// SetUpStatus clears this override, so call this afterwards.
	/// </summary>
	public void SetOverridePortraitRectangle(Rectangle faceRect_10X10)
	{
		OverrideSmallRect = true;
		OverrideSMallFaceDrawRectangle = faceRect_10X10;
	}

	/// <summary>
	/// Slides the icon on or off screen vertically, keeping the target scale. Sliding on moves the
	/// current position 700 away, above when coming from the top, and targets the home spot.
	/// Sliding off moves the target 0.8 of the reference screen height up or down. Example: home Y
	/// 400 from the top starts the icon at -300 and eases it down to 400.
	/// </summary>
	public void LerpOnToSCreen(bool LerpFromTop, bool LerpOnToSCreen)
	{
		LerpTimer = 0f;
		if (LerpFromTop)
		{
			if (LerpOnToSCreen)
			{
				// Only the from-top case also resets the current X to home; the from-bottom case
				// keeps the current X and lerps it back.
				TargetLocationAndScale = new Vector3(OriginalGridLocation.X, OriginalGridLocation.Y, TargetLocationAndScale.Z);
				LocationAndScale = TargetLocationAndScale;
				LocationAndScale.Y -= 700f;
				vLocation = new Vector2(LocationAndScale.X, LocationAndScale.Y);
			}
			else
			{
				TargetLocationAndScale = new Vector3(TargetLocationAndScale.X, TargetLocationAndScale.Y - Game1.ReferenceScreenRes.Y * 0.8f, TargetLocationAndScale.Z);
			}
		}
		else if (LerpOnToSCreen)
		{
			TargetLocationAndScale = new Vector3(OriginalGridLocation.X, OriginalGridLocation.Y, TargetLocationAndScale.Z);
			vLocation.Y += 700f;
			LocationAndScale.Y += 700f;
		}
		else
		{
			TargetLocationAndScale = new Vector3(TargetLocationAndScale.X, TargetLocationAndScale.Y + Game1.ReferenceScreenRes.Y * 0.8f, TargetLocationAndScale.Z);
		}
	}

	public void LerpToSpecificPoint(Vector3 targetlocationandscale)
	{
		// Scaled the same way as in the constructor, so callers pass an unscaled size.
		targetlocationandscale.Z *= Sengine.UltraWideSreenDownardsMultiplier;
		TargetLocationAndScale = targetlocationandscale;
		LerpTimer = 0f;
		if (IconType == CharacterSelectIconType.HeroLocked_Info)
		{
			SetUpLockedInfo();
		}
	}

	/// <summary>
	/// Draws only for HeroLocked_Info icons: a localized heading and then UnlockedTargetString,
	/// both right of and above the icon, at text sizes scaled for ultrawide screens.
	/// </summary>
	public void DrawLockedHeroInfo(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Player localplayer, int selectedplayerID)
	{
		if (IconType == CharacterSelectIconType.HeroLocked_Info)
		{
			TextFunctions.DrawTextWithDropShadow(Localization.GetText(633), 6f * Sengine.UltraWideSreenDownardsMultiplier, new Vector2(vLocation.X + 100f, vLocation.Y - 200f), Color.White, 0.8f, GameFont, pointspritebatch, Game1.ReferenceScreenRes, false, false, true, 1, 2, false);
			TextFunctions.DrawTextWithDropShadow(UnlockedTargetString, 4f * Sengine.UltraWideSreenDownardsMultiplier, new Vector2(vLocation.X + 100f, vLocation.Y - 140f), Color.White, 0.8f, GameFont, pointspritebatch, Game1.ReferenceScreenRes, false, false, true, 1, 2, false);
		}
	}

	/// <summary>
	/// Tests only the first touch slot, and needs X strictly above 0. It ignores movement state and
	/// DisableTaps, and uses the low-res frame box at the current scale.
	/// </summary>
	public bool CheckForTaps(Vector2 Offset, Vector2[] MultiTouchTapARray)
	{
		if (MultiTouchTapARray[0].X > 0f && MathStuff.CheckPointCollision(true, vLocation + Offset, scale, FrameRect.Width, FrameRect.Height * Sengine.ScreenRatioUpwardsMultiplier.Y, MultiTouchTapARray[0]))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Turns the icon into an empty active slot without SetUpStatus. scale is set directly, but
	/// LocationAndScale.Z is not, so a lerp still in progress replaces it on the next update.
	/// </summary>
	public void SetToEmptyActiveMonsterSlot()
	{
		DrawRect = ExclaimRect;
		SecondaryColour = new Vector3(-1f, -1f, -1f);
		DrawWithOverLay = false;
		HotSelected = false;
		IconType = CharacterSelectIconType.MonsterSlotActiveEmpty;
		MonsterPortraitMode = false;
		scale = CharacterSelect.Largescale * Game1.ScreenRationReductionMultiplier.Y;
		PetMonsterControllerID = -1;
		HotSelected = false;
		Selected = false;
	}

	/// <summary>
	/// Draws at the given offset with forced colour and forced selection both off.
	/// </summary>
	public void DrawCharacterSelectIcon(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Player localplayer, int SelectedHeroID, Vector2 offset)
	{
		DrawCharacterSelectIcon(pointspritebatch, SpriteSheet, offset, GameFont, localplayer, SelectedHeroID, ForceColour: false, ForceSelected: false);
	}

	/// <summary>
	/// Draws with no offset.
	/// </summary>
	public void DrawCharacterSelectIcon(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Player localplayer, int SelectedHeroID, bool ForceColour = false, bool ForceSelected = false)
	{
		DrawCharacterSelectIcon(pointspritebatch, SpriteSheet, Vector2.Zero, GameFont, localplayer, SelectedHeroID, ForceColour, ForceSelected);
	}

	/// <summary>
	/// Picks one look in this priority: PortraitMode, MonsterPortraitMode, ComingSoon, locked,
	/// HotSelected, Selected, then unselected. Every look except PortraitMode also draws the boost
	/// button first and may draw the exclamation last.
	/// </summary>
	public void DrawCharacterSelectIcon(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset, SpriteFont GameFont, Player localplayer, int selectedHeroID, bool ForceColour = false, bool ForceSelected = false)
	{
		float scaleMultiplier = 1f;
		if (PortraitMode)
		{
			// PortraitMode uses the bottom-anchored DrawOrigin from SetUpStatus and the object's
			// own colour, and returns before the boost button and exclamation.
			Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * Game1.ScreenRationReductionMultiplier.Y * scaleMultiplier, 0f, true, DrawRect, fAlpha * CharacterSelect.AlphaOverrideForIcons.fAlpha, GetColour(), DrawOrigin);
			if (HasStaminaTimer)
			{
				DrawStaminaTime(localplayer, pointspritebatch, GameFont, vLocation + Offset, this, SpriteSheet, selectedHeroID);
			}
			return;
		}
		if (!Game1.Feature_Enhance_FuseDisabled)
		{
			BoostButton.DrawBoostButton(pointspritebatch, GameFont, SpriteSheet, vLocation + Offset, CharacterSelect.Largescale * 0.5f, 24f);
		}
		// The small face is clipped to at most 10x10 and centred in a 10x10 cell. For example, a
		// 7x7 rect gives faceInsetX = floor(1.5) = 1 and faceInsetY = ceil(1.5) = 2, so the origin is (4, 3).
		// An odd leftover goes left on X and downward on Y.
		int faceWidth = Math.Min(DrawRect.Width, 10);
		int faceHeight = Math.Min(DrawRect.Height, 10);
		int faceInsetX = (int)Math.Floor((10 - faceWidth) * 0.5f);
		int faceInsetY = (int)Math.Ceiling((10 - faceHeight) * 0.5f);
		if (MonsterPortraitMode)
		{
			// The high-res frame flashes slowly; a hot-selected icon gets a second fast-flashing
			// layer at 0.6 of the alpha on top.
			Draw(pointspritebatch, SpriteSheet, vLocation + Offset, CharacterSelect.Largescale * 0.5f, 0f, true, HighResFrameRect, fAlpha * 0.7f * CharacterSelect.AlphaOverrideForIcons.fAlpha, CharacterSelect.SlowerFlashingForSelect.GetColour(), new Vector2(12f, 12f));
			if (HotSelected)
			{
				Draw(pointspritebatch, SpriteSheet, vLocation + Offset, CharacterSelect.Largescale * 0.5f, 0f, true, HighResFrameRect, fAlpha * 0.7f * CharacterSelect.AlphaOverrideForIcons.fAlpha * 0.6f, CharacterSelect.FastFlashingForSelect.GetColour(), new Vector2(12f, 12f));
			}
			// The portrait hangs from its bottom centre at Largescale * 5 below the frame centre.
			// With a ratio of 1 that is just inside the frame's lower edge, which lies 6 *
			// Largescale down.
			Draw(pointspritebatch, SpriteSheet, vLocation + Offset + new Vector2(0f, Game1.ScreenRatioUpwardsMultiplier.Y * CharacterSelect.Largescale * 5f), scale * scaleMultiplier, 0f, true, DrawRect, fAlpha * CharacterSelect.AlphaOverrideForIcons.fAlpha, Color.White, new Vector2(DrawRect.Width * 0.5f, DrawRect.Height));
			if (DrawWithOverLay)
			{
				// The overlay uses the hi-res copy at full size but the portrait's origin, so both
				// line up when the sizes match.
				Draw(pointspritebatch, SpriteSheet, vLocation + Offset + new Vector2(0f, Game1.ScreenRatioUpwardsMultiplier.Y * CharacterSelect.Largescale * 5f), scale * scaleMultiplier, 0f, true, HiResOverlayRectangle, fAlpha * CharacterSelect.AlphaOverrideForIcons.fAlpha, new Color(SecondaryColour.X, SecondaryColour.Y, SecondaryColour.Z), new Vector2(DrawRect.Width * 0.5f, DrawRect.Height));
			}
		}
		else if (ComingSoon)
		{
			// Coming-soon icons show a question mark in a fast-flashing frame when hot, otherwise
			// in a dark frame.
			if (HotSelected)
			{
				DrawFrame(HDFrame: false, 2, 3, pointspritebatch, SpriteSheet, vLocation + Offset, this, scale * scaleMultiplier);
			}
			else
			{
				DrawFrame(HDFrame: false, 0, 3, pointspritebatch, SpriteSheet, vLocation + Offset, this, scale * scaleMultiplier);
			}
		}
		else if (LockedCharacter)
		{
			// The locked active slot always shows a half-grey padlock at 0.7 scale; its overlay
			// tint is also halved.
			if (IconType == CharacterSelectIconType.MonsterSlotActiveLocked)
			{
				if (HotSelected)
				{
					DrawFrame(HDFrame: false, 2, 0, pointspritebatch, SpriteSheet, vLocation + Offset, this, scale * scaleMultiplier);
				}
				else
				{
					DrawFrame(HDFrame: false, 0, 0, pointspritebatch, SpriteSheet, vLocation + Offset, this, scale * scaleMultiplier);
				}
				Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * 0.7f * scaleMultiplier, 0f, true, DrawRect, fAlpha * CharacterSelect.AlphaOverrideForIcons.fAlpha, new Color(0.5f, 0.5f, 0.5f), new Vector2(8f, 8f));
				if (DrawWithOverLay)
				{
					Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * 0.7f * scaleMultiplier, 0f, true, new Rectangle(OverlayRectangle.X, OverlayRectangle.Y, DrawRect.Width, DrawRect.Height), fAlpha * CharacterSelect.AlphaOverrideForIcons.fAlpha, new Color(SecondaryColour.X * 0.5f, SecondaryColour.Y * 0.5f, SecondaryColour.Z * 0.5f), new Vector2(8f, 8f));
				}
			}
			else if (HotSelected)
			{
				// A hot-selected premium slot shows a gold padlock; any other hot-selected locked
				// icon shows a white one, both at 0.7 scale.
				if (IconType == CharacterSelectIconType.BackUpMonsterSlotPremium)
				{
					DrawFrame(HDFrame: false, 2, 0, pointspritebatch, SpriteSheet, vLocation + Offset, this, scale * scaleMultiplier);
					Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * 0.7f * scaleMultiplier, 0f, true, DrawRect, fAlpha * CharacterSelect.AlphaOverrideForIcons.fAlpha, Color.Goldenrod, new Vector2(8f, 8f));
				}
				else
				{
					DrawFrame(HDFrame: false, 2, 0, pointspritebatch, SpriteSheet, vLocation + Offset, this, scale * scaleMultiplier);
					Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * 0.7f * scaleMultiplier, 0f, true, DrawRect, fAlpha * CharacterSelect.AlphaOverrideForIcons.fAlpha, Color.White, new Vector2(8f, 8f));
				}
			}
			else if (IconType == CharacterSelectIconType.BackUpMonster_Locked)
			{
				// An unselected locked backup slot shows a half-grey padlock at half scale in a
				// dark frame.
				DrawFrame(HDFrame: false, 0, 0, pointspritebatch, SpriteSheet, vLocation + Offset, this, scale * scaleMultiplier);
				Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * 0.5f * scaleMultiplier, 0f, true, DrawRect, fAlpha * CharacterSelect.AlphaOverrideForIcons.fAlpha, new Color(0.5f, 0.5f, 0.5f), new Vector2(8f, 8f));
			}
			else if (IconType == CharacterSelectIconType.BackUpMonsterSlotPremium)
			{
				// An unselected premium slot shows a gold padlock at half alpha.
				DrawFrame(HDFrame: false, 0, 0, pointspritebatch, SpriteSheet, vLocation + Offset, this, scale * scaleMultiplier);
				Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * 0.5f * scaleMultiplier, 0f, true, DrawRect, fAlpha * CharacterSelect.AlphaOverrideForIcons.fAlpha * 0.5f, Color.Goldenrod, new Vector2(8f, 8f));
			}
			else
			{
				// Remaining locked types keep a slow-flashing frame even when unselected.
				DrawFrame(HDFrame: false, 1, 0, pointspritebatch, SpriteSheet, vLocation + Offset, this, scale * scaleMultiplier);
				Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * 0.5f * scaleMultiplier, 0f, true, DrawRect, fAlpha * CharacterSelect.AlphaOverrideForIcons.fAlpha, Color.White, new Vector2(8f, 8f));
			}
		}
		else if (HotSelected)
		{
			// Frame first, then the clipped face on top; the overlay is cut to the face's size and
			// origin.
			DrawFrame(HDFrame: false, 2, 0, pointspritebatch, SpriteSheet, vLocation + Offset, this, scale * scaleMultiplier);
			Rectangle faceRect = new Rectangle(DrawRect.X, DrawRect.Y, faceWidth, faceHeight);
			if (OverrideSmallRect)
			{
				faceRect = OverrideSMallFaceDrawRectangle;
			}
			Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * scaleMultiplier, 0f, true, faceRect, fAlpha * CharacterSelect.AlphaOverrideForIcons.fAlpha, Color.White, new Vector2(5 - faceInsetX, 5 - faceInsetY));
			// Empty backup slots skip the overlay because their DrawRect is the exclamation
			// sprite.
			if (DrawWithOverLay && IconType != CharacterSelectIconType.BackUpMonster_Empty)
			{
				Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * scaleMultiplier, 0f, true, new Rectangle(OverlayRectangle.X, OverlayRectangle.Y, faceRect.Width, faceRect.Height), fAlpha * CharacterSelect.AlphaOverrideForIcons.fAlpha, new Color(SecondaryColour.X, SecondaryColour.Y, SecondaryColour.Z), new Vector2(5 - faceInsetX, 5 - faceInsetY));
			}
			if (HasStaminaTimer)
			{
				DrawStaminaTimeMini(localplayer, pointspritebatch, GameFont, vLocation + Offset);
			}
		}
		else if (Selected)
		{
			// Same as the hot branch, but with the slow-flashing frame.
			DrawFrame(HDFrame: false, 1, 0, pointspritebatch, SpriteSheet, vLocation + Offset, this, scale * scaleMultiplier);
			Rectangle faceRect = new Rectangle(DrawRect.X, DrawRect.Y, faceWidth, faceHeight);
			if (OverrideSmallRect)
			{
				faceRect = OverrideSMallFaceDrawRectangle;
			}
			Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * scaleMultiplier, 0f, true, faceRect, fAlpha * CharacterSelect.AlphaOverrideForIcons.fAlpha, Color.White, new Vector2(5 - faceInsetX, 5 - faceInsetY));
			if (DrawWithOverLay && IconType != CharacterSelectIconType.BackUpMonster_Empty)
			{
				Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * scaleMultiplier, 0f, true, new Rectangle(OverlayRectangle.X, OverlayRectangle.Y, faceRect.Width, faceRect.Height), fAlpha * CharacterSelect.AlphaOverrideForIcons.fAlpha, new Color(SecondaryColour.X, SecondaryColour.Y, SecondaryColour.Z), new Vector2(5 - faceInsetX, 5 - faceInsetY));
			}
			if (HasStaminaTimer)
			{
				DrawStaminaTimeMini(localplayer, pointspritebatch, GameFont, vLocation + Offset);
			}
		}
		else
		{
			// Here the face is drawn before the frame, so the frame covers it. ForceColour draws
			// the face at full brightness instead of half grey, and the overlay stays at half tint
			// either way.
			if (IconType != CharacterSelectIconType.MonsterSlotActiveLocked)
			{
				Rectangle faceRect = new Rectangle(DrawRect.X, DrawRect.Y, faceWidth, faceHeight);
				if (OverrideSmallRect)
				{
					faceRect = OverrideSMallFaceDrawRectangle;
				}
				if (ForceColour)
				{
					Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * scaleMultiplier, 0f, true, faceRect, fAlpha * CharacterSelect.AlphaOverrideForIcons.fAlpha, new Color(1f, 1f, 1f), new Vector2(5 - faceInsetX, 5 - faceInsetY));
					if (DrawWithOverLay && IconType != CharacterSelectIconType.BackUpMonster_Empty)
					{
						Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * scaleMultiplier, 0f, true, new Rectangle(OverlayRectangle.X, OverlayRectangle.Y, faceRect.Width, faceRect.Height), fAlpha * CharacterSelect.AlphaOverrideForIcons.fAlpha, new Color(SecondaryColour.X * 0.5f, SecondaryColour.Y * 0.5f, SecondaryColour.Z * 0.5f), new Vector2(5 - faceInsetX, 5 - faceInsetY));
					}
				}
				else
				{
					Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * scaleMultiplier, 0f, true, faceRect, fAlpha * CharacterSelect.AlphaOverrideForIcons.fAlpha, new Color(0.5f, 0.5f, 0.5f), new Vector2(5 - faceInsetX, 5 - faceInsetY));
					if (DrawWithOverLay && IconType != CharacterSelectIconType.BackUpMonster_Empty)
					{
						Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * scaleMultiplier, 0f, true, new Rectangle(OverlayRectangle.X, OverlayRectangle.Y, faceRect.Width, faceRect.Height), fAlpha * CharacterSelect.AlphaOverrideForIcons.fAlpha, new Color(SecondaryColour.X * 0.5f, SecondaryColour.Y * 0.5f, SecondaryColour.Z * 0.5f), new Vector2(5 - faceInsetX, 5 - faceInsetY));
					}
				}
			}
			// With ForceColour the frame flashes fast if ForceSelected is set, else slowly;
			// without it the frame stays dark.
			if (ForceColour)
			{
				if (ForceSelected)
				{
					DrawFrame(HDFrame: false, 2, 0, pointspritebatch, SpriteSheet, vLocation + Offset, this, scale * scaleMultiplier);
				}
				else
				{
					DrawFrame(HDFrame: false, 1, 0, pointspritebatch, SpriteSheet, vLocation + Offset, this, scale * scaleMultiplier);
				}
			}
			else
			{
				DrawFrame(HDFrame: false, 0, 0, pointspritebatch, SpriteSheet, vLocation + Offset, this, scale * scaleMultiplier);
			}
			if (HasStaminaTimer)
			{
				DrawStaminaTimeMini(localplayer, pointspritebatch, GameFont, vLocation + Offset);
			}
		}
		// Drawn last so the marker sits above whichever look was chosen.
		if (ExclaimSelected && CharacterSelect.characterSelectScreenMode == CharacterSlectScreenMode.LevelSelect)
		{
			Exclaimation_Yellow.DrawExclaim(pointspritebatch, SpriteSheet, vLocation + Offset, scale * scaleMultiplier);
		}
	}

	/// <summary>
	/// Draws the large stamina panel below a portrait-mode icon when the single-player stamina
	/// feature is on: two stacked rectangles from the white pixel, 255x56 in cyan under 248x48 in
	/// dark blue, then the lives row.
	/// </summary>
	private void DrawStaminaTime(Player localplayer, SpriteBatch pointspritebatch, SpriteFont GameFont, Vector2 Location, GameObject anygameobject, Texture2D SpriteSheet, int selectedHeroID)
	{
		if (!Game1.Feature_SP_Stamina_Disabled)
		{
			float barWidth = 248f;
			float spacer = 2f;
			// Below the maximum life count the player's Refreshed_WithBattleStamina flag is
			// cleared before it is read.
			if (Player.StaminaLifeCount_SinglePlayer < GameBalanceStats.StaminaLives)
			{
				localplayer.Refreshed_WithBattleStamina = false;
			}
			if (localplayer.Refreshed_WithBattleStamina)
			{
				anygameobject.Draw(pointspritebatch, SpriteSheet, Location + new Vector2(0f, StaminaOffset), new Vector2(255f, 56f), 0f, true, Game1.WhitePixelRect, 1f, new Color(0, 226, 255), new Vector2(0.5f, 0.5f));
				anygameobject.Draw(pointspritebatch, SpriteSheet, Location + new Vector2(0f, StaminaOffset), new Vector2(barWidth, 48f), 0f, true, Game1.WhitePixelRect, 1f, new Color(59, 86, 125), new Vector2(0.5f, 0.5f));
				DrawStaminaLives(barWidth, pointspritebatch, SpriteSheet, Location, localplayer, GameFont, anygameobject, spacer, selectedHeroID, HeroID_ifthisisahero, IncudeFatugueInString: true);
			}
			else
			{
				anygameobject.Draw(pointspritebatch, SpriteSheet, Location + new Vector2(0f, StaminaOffset), new Vector2(255f, 56f), 0f, true, Game1.WhitePixelRect, 1f, new Color(0, 226, 255), new Vector2(0.5f, 0.5f));
				anygameobject.Draw(pointspritebatch, SpriteSheet, Location + new Vector2(0f, StaminaOffset), new Vector2(barWidth, 48f), 0f, true, Game1.WhitePixelRect, 1f, new Color(59, 86, 125), new Vector2(0.5f, 0.5f));
				DrawStaminaLives(barWidth, pointspritebatch, SpriteSheet, Location, localplayer, GameFont, anygameobject, spacer, selectedHeroID, HeroID_ifthisisahero, IncudeFatugueInString: true);
			}
		}
	}

	/// <summary>
	/// Static so other screens can draw the same lives row. The bar width is split into
	/// StaminaLives slices, each drawn spacer narrower. For example, 248 with 5 lives gives
	/// 49.6-wide slices drawn 47.6 wide, the first centred 99.2 left of Location.X.
	/// </summary>
	internal static void DrawStaminaLives(float BarWidth, SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Location, Player localplayer, SpriteFont GameFont, GameObject anygameobject, float spacer, int selectedHeroID, int HeroID_ifthisisahero, bool IncudeFatugueInString)
	{
		if (Game1.g_isStaminaEnabled)
		{
			float lifeSliceWidth = BarWidth / GameBalanceStats.StaminaLives;
			// Dark strip behind the slices, at the same height as the slices below (StaminaOffset
			// - 2 - 13).
			anygameobject.Draw(pointspritebatch, SpriteSheet, Location + new Vector2(0f, StaminaOffset - 2f - 13f), new Vector2(BarWidth, 12f), 0f, true, Game1.WhitePixelRect, 1f, new Color(10, 10, 80), new Vector2(0.5f, 0.5f));
			Color lifeColour = new Color(10, 120, 10);
			for (int i = 0; i < GameBalanceStats.StaminaLives; i++)
			{
				// The loop counts up, so once a slice index reaches the life count that slice and
				// every later one stays black.
				if (i >= Player.StaminaLifeCount_SinglePlayer)
				{
					lifeColour = Color.Black;
				}
				anygameobject.Draw(pointspritebatch, SpriteSheet, Location + new Vector2(0f, StaminaOffset - 2f) + new Vector2(lifeSliceWidth * GameBalanceStats.StaminaLives * -0.5f + lifeSliceWidth * 0.5f, -13f) + new Vector2(lifeSliceWidth * i, 0f), new Vector2(lifeSliceWidth - spacer, 8f), 0f, true, Game1.WhitePixelRect, 1f, lifeColour, new Vector2(0.5f, 0.5f));
			}
			// Shows either the full refresh text or only the number, just below the panel centre.
			if (IncudeFatugueInString)
			{
				SEngine.TextFunctions.DrawJustifiedText(localplayer.TimeToRefresh_StaminaString, 3f, Location + new Vector2(0f, StaminaOffset + 8f), Color.DarkGray, 1f, GameFont, pointspritebatch);
			}
			else
			{
				SEngine.TextFunctions.DrawJustifiedText(localplayer.TimeToRefresh_StaminaString_JustNumber, 3f, Location + new Vector2(0f, StaminaOffset + 8f), Color.DarkGray, 1f, GameFont, pointspritebatch);
			}
		}
	}

	private void DrawStaminaTimeMini(Player localplayer, SpriteBatch pointspritebatch, SpriteFont GameFont, Vector2 Location)
	{
		if (Game1.g_isStaminaEnabled && !localplayer.Refreshed_WithBattleStamina)
		{
			_ = Player.StaminaLifeCount_SinglePlayer;
		}
	}

	/// <summary>
	/// Draws a frame and an optional symbol. The first code picks the frame colour: 1 slow flash, 2
	/// fast flash, 3 mid grey, any other value dark grey. The second picks the symbol: 1
	/// exclamation, 2 padlock, 3 question mark, anything else none. Example: code 2 with a padlock
	/// at scale 4 enlarges the scale to 5.2, and the padlock is drawn white at 2.6.
	/// </summary>
	public static void DrawFrame(bool HDFrame, int point2grey_Green_Flashing_point5Grey, int Empty_Exclaim_Locked_QuestionMark, SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Location, GameObject AnyOldGameObject, float ThisScale)
	{
		Rectangle frameRect = FrameRect;
		Vector2 origin = new Vector2(6f, 6f);
		Color symbolColour = new Color(0.7f, 0.7f, 0.7f);
		if (HDFrame)
		{
			frameRect = HighResFrameRect;
			origin = new Vector2(12f, 12f);
		}
		Color color = new Color(0.2f, 0.2f, 0.2f);
		if (point2grey_Green_Flashing_point5Grey == 1)
		{
			color = CharacterSelect.SlowerFlashingForSelect.GetColour();
		}
		else if (point2grey_Green_Flashing_point5Grey == 2)
		{
			// In this tutorial step, frames whose location Y is above 300 keep the dark colour
			// instead of flashing.
			if (Game1.tutorialmode != ActiveTutorialMode.Menu_AssignMonster_TapMonsterSlot || !(Location.Y > 300f))
			{
				color = CharacterSelect.FastFlashingForSelect.GetColour();
			}
		}
		else if (point2grey_Green_Flashing_point5Grey == 3)
		{
			color = new Color(0.5f, 0.5f, 0.5f);
		}
		// Frame alpha is 0.7 times the shared icon alpha and ignores the passed object's own
		// fAlpha.
		AnyOldGameObject.Draw(pointspritebatch, SpriteSheet, Location, ThisScale, 0f, true, frameRect, CharacterSelect.AlphaOverrideForIcons.fAlpha * 0.7f, color, origin);
		// The fast-flash frame enlarges its symbol (1.1 for the exclamation, 1.3 otherwise) and
		// turns padlock and question mark white.
		if (point2grey_Green_Flashing_point5Grey == 2)
		{
			if (Empty_Exclaim_Locked_QuestionMark == 1)
			{
				ThisScale *= 1.1f;
			}
			else
			{
				ThisScale *= 1.3f;
			}
			symbolColour = Color.White;
		}
		if (Empty_Exclaim_Locked_QuestionMark == 1)
		{
			// The exclaim is tinted with the frame colour, unlike the padlock and question mark,
			// which use symbolColour.
			AnyOldGameObject.Draw(pointspritebatch, SpriteSheet, Location, ThisScale, 0f, true, ExclaimRect, CharacterSelect.AlphaOverrideForIcons.fAlpha * 0.7f, color, new Vector2(ExclaimRect.Width * 0.5f, ExclaimRect.Height * 0.5f));
		}
		else if (Empty_Exclaim_Locked_QuestionMark == 2)
		{
			// Padlock is drawn at half the frame scale, roughly centred on the frame.
			AnyOldGameObject.Draw(pointspritebatch, SpriteSheet, Location, ThisScale * 0.5f, 0f, true, Dice.PadlockRect, CharacterSelect.AlphaOverrideForIcons.fAlpha * 0.7f, symbolColour, new Vector2((Dice.PadlockRect.Width - 1) * 0.5f, (float)(Dice.PadlockRect.Height * 0.5f)));
		}
		else if (Empty_Exclaim_Locked_QuestionMark == 3)
		{
			// The question mark is drawn at 0.26 of the frame scale, centred on the frame.
			AnyOldGameObject.Draw(pointspritebatch, SpriteSheet, Location, ThisScale * 0.26f, 0f, true, MonsterPediaMonster.QuestionMarkRectangle, CharacterSelect.AlphaOverrideForIcons.fAlpha * 0.7f, symbolColour, new Vector2(MonsterPediaMonster.QuestionMarkRectangle.Width * 0.5f, MonsterPediaMonster.QuestionMarkRectangle.Height * 0.5f));
		}
	}
}
