/*
 * Shows a tappable shortcut beside a character sprite that sends the player to the hero-dice or
 * monster-slot menu, depending on the upgrade type it was built with. Drawing recomputes the
 * button's position each frame, and the update hit-tests taps against the last drawn position, so
 * a draw must run before taps can hit it; until then it sits off-screen at (-100,-100). Update and
 * draw both do nothing while IsEnabled is false. DeactivateThisType greys the button out and stops
 * it switching menus, but it still swallows taps.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.UI;
using SEngine.Localization;
using PixelDice.Leaderboards;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace PixelDice
{
	internal class CharacterShortcutToUpgradeButtons : GameObject
	{
		private	bool IsEnabled;
		public int Index;
		private Vector2 ButtonSIze;
		public TypeOfNewUpgradeUnlocked type;
		private	bool CanBeActivated;

		public CharacterShortcutToUpgradeButtons(TypeOfNewUpgradeUnlocked _type, int _Index)
		{
			IsEnabled = false;
			CanBeActivated = true;
			type = _type;
			vLocation = new Vector2(-100f, -100f);
			Index = _Index;
			scale = 2f;
			
			// Upgrade types other than these three leave DrawRect unchanged here.
			if(type == TypeOfNewUpgradeUnlocked.NewDiceSlot || type == TypeOfNewUpgradeUnlocked.NewDicePlans)
			{
				DrawRect = CharacterRectangles.DiceOlogistShopGuy;
			}
			if(type == TypeOfNewUpgradeUnlocked.NewMonsterSlot)
			{
				DrawRect = CharacterRectangles.Teacher;
			}
			
			ButtonSIze = new Vector2(80f, 40f);
			SetDrawOriginToCentre();
		}

		public bool UpdateSHortcutButton(Vector2[] MultiTouchTapARray, float DeltaTime)
		{
			bool ButtonPressed = false;
			if (IsEnabled == true)
			{
				for (int p = 0; p < MultiTouchTapARray.Length; p++)
				{
					// A negative X marks an empty tap slot, and once one tap has hit, the
					// remaining slots are not tested.
					if (MultiTouchTapARray[p].X >= 0f && ButtonPressed == false)
					{
						// The hit area is 10 wider and 20 taller than the drawn fill, so the 80 by
						// 40 button accepts taps over 90 by 60.
						ButtonPressed = MathStuff.CheckPointCollision(true, vLocation, 1f, ButtonSIze.X + 10f, ButtonSIze.Y + 20, MultiTouchTapARray[p]);
					}
				}
				if (ButtonPressed == true)
				{
					// Every tap slot is overwritten with a far off-screen point so UI updated
					// later in the frame sees no tap, and this happens even when the button is
					// deactivated.
					for (int q = 0; q < MultiTouchTapARray.Length; q++)
					{
						MultiTouchTapARray[q] = new Vector2(-10000f, -10000f);
					}
				}
				if (ButtonPressed == true && CanBeActivated == true)
				{
					Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
					if(type == TypeOfNewUpgradeUnlocked.NewDiceSlot || type == TypeOfNewUpgradeUnlocked.NewDicePlans)
					{
						Game1.forcemenustatetoThis = CustomizationMode.ForceToHeroDiceSelect;
					}
					else if(type == TypeOfNewUpgradeUnlocked.NewMonsterSlot)
					{
						Game1.forcemenustatetoThis = CustomizationMode.ForceToMonsterSlot;
					}
					// The menu switch happens by setting Game1's forced menu state, gamestate and
					// results-shortcut flag together; other upgrade types only change gamestate
					// and the flag.
					Game1.gamestate = GameState.Menu;
					Game1.ForcedStateCameFromResultsShortCut = true;
				}
			}
			// The hit is reported even when CanBeActivated is false, so callers can tell a tap was
			// consumed.
			return ButtonPressed;
		}

		public void DeactivateThisType(TypeOfNewUpgradeUnlocked _type)
		{
			// Only an enabled button of the matching type is greyed out, and nothing in this class
			// turns it back on.
			if (IsEnabled == true && type == _type)
			{
				CanBeActivated = false;
			}
		}

		public void DrawCharacterShortCutButton(Texture2D SpriteSheet, SpriteBatch pointspritebatch, float VerticalLocationOfString)
		{
			if (IsEnabled == true)
			{
				float alphaMultiplier = 1f;
				Color whitePixelColour = new Color(FramedButton.MainButtonColourBlue.X, FramedButton.MainButtonColourBlue.Y, FramedButton.MainButtonColourBlue.Z);
				if (CanBeActivated == false)
				{
					alphaMultiplier = 0.5f;
					whitePixelColour = new Color(0.8f, 0.2f, 0.2f);
				}
				// The position sits at a fixed X of 900, 5 above the caller's text row, and
				// UpdateSHortcutButton tests taps against this value.
				vLocation = new Vector2(900f, VerticalLocationOfString - 5f);
				
				// A pale blue rectangle 5 larger than the button is drawn first as a border, then
				// the fill, then the character sprite at scale 2 on top.
				Draw(pointspritebatch, SpriteSheet, vLocation, ButtonSIze + new Vector2(5f, 5f), 0f, true, Game1.WhitePixelRect, 1f * alphaMultiplier, new Color(FramedButton.MainButtonColourPaleBlue.X, FramedButton.MainButtonColourPaleBlue.Y, FramedButton.MainButtonColourPaleBlue.Z), new Vector2(0.5f, 0.5f));
				Draw(pointspritebatch, SpriteSheet, vLocation, ButtonSIze, 0f, true, Game1.WhitePixelRect, 1f * alphaMultiplier, whitePixelColour, new Vector2(0.5f, 0.5f));

				Draw(pointspritebatch, SpriteSheet, vLocation, scale, 0f, true, DrawRect, fAlpha * alphaMultiplier, GetColour());
			}
		}
	}
}
