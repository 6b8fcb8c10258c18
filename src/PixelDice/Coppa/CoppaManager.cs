/*
 * Runs the age entry screen. Each frame it updates one randomly chosen input method, keypad or
 * drag list, then the sliding frame, the policy text, the accept button, the entry box and the
 * text alpha fade. State is shared through static fields: CurrentAge, where -1 means no age,
 * drives the accept button and entry box, and TextAlpha dims the text while a sub menu is open. A
 * tap on the entry box opens the chosen input, and a tap on the accept button starts the fade to
 * the next game state once. Drawing is layered: background, frame, text, button, box shadow,
 * input, then the box face on top.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using PixelDice.Coppa.KeyboardVersion;
using PixelDice.Coppa.DropDownVersion;
namespace PixelDice.Coppa
{
	class CoppaManager
	{
		BackGroundManager backgroundmanager;

		/// <summary>
		/// -1 means no age has been entered; any value above -1 unlocks the accept button and stops
		/// the entry box cursor blink.
		/// </summary>
		static internal int CurrentAge = -1;
		static internal float TextAlpha = 1.0f;

		static internal bool IsShowingKeyboardVersion = false;

		CoppaTextDisplay coppaTextDisokay;

		FrameForCoppa frameforcoppa;
		AcceptButton acceptbutton;



		EntryBox entrybox;
		KeyBoardManager keyboardmanager;
		DropDownManager dropdownmanager;

		bool Exiting = false;

		PixelDice.Coppa.GenericCoppa.SubCoppaMenu subcoppamenu;
		
		internal CoppaManager(Player localplayer)
		{
			CurrentAge = -1;
			frameforcoppa = new FrameForCoppa();
			// Picks keypad or drag list with even odds. Only the matching manager is built and the
			// other stays null, so every call site must branch on this flag.
			IsShowingKeyboardVersion = (Game1.Rnd.Next(0, 2) == 0);
			backgroundmanager = new BackGroundManager();
			coppaTextDisokay = new CoppaTextDisplay();
			acceptbutton = new AcceptButton(localplayer);

			entrybox = new EntryBox();
			subcoppamenu = new PixelDice.Coppa.GenericCoppa.SubCoppaMenu();
			if (IsShowingKeyboardVersion)
			{
				keyboardmanager = new KeyBoardManager(localplayer);
			}
			else
			{
				dropdownmanager = new DropDownManager();
			}
		}

		internal void UpdateCoppaManager(Player localplayer, Vector2[] MultiTouchTapArray, float DeltaTime, ScreenFade screenfade, bool DragActive, Vector2 DragVectorThisFrame, Vector2[] MultiTouchTouchLocations)
		{
			if (IsShowingKeyboardVersion)
			{
				// Input updates first, so the button and entry box below read any age it sets this
				// frame.
				keyboardmanager.UpdateKeyBoardManager(ref MultiTouchTapArray, DeltaTime);
			}
			else
			{
				dropdownmanager.UpdateDropDownManager(ref MultiTouchTapArray, DeltaTime, DragActive, DragVectorThisFrame, MultiTouchTouchLocations);
			}

			frameforcoppa.UpdateFrameForCoppa(DeltaTime);

			coppaTextDisokay.UpdateCoppaTextDisplay(localplayer, MultiTouchTapArray, frameforcoppa.Offset);

			bool ExitButton = acceptbutton.UpdateAcceptButton(MultiTouchTapArray, frameforcoppa.Offset, DeltaTime);

			// Exiting stops later taps from restarting the fade and the frame exit.
			if (ExitButton && !Exiting)
			{
				Exiting = true;
				Game1.nextgamestate = GameState.PreviewSetUp;
				screenfade.BeginFade(true);
				frameforcoppa.Exit();
			}

			bool Activated = entrybox.UpdateEntryBox(DeltaTime, MultiTouchTapArray, frameforcoppa.Offset);
			if (Activated)
			{
				if (IsShowingKeyboardVersion)
				{
					keyboardmanager.Activate(localplayer);
				}
				else
				{
					dropdownmanager.Activate(localplayer);
				}
			}

			subcoppamenu.UpdateSubCoppaMenu(DeltaTime);
		}

		internal void DrawUpdateCoppaManager(SpriteFont GameFont, SpriteBatch pointspritebatchtoplayer, Texture2D HUDSheet, Texture2D SpriteSheet, SpriteBatch spritebatch)
		{
		
			backgroundmanager.DrawBackgrounManager(spritebatch);
			frameforcoppa.DrawFrameForCoppa(pointspritebatchtoplayer, HUDSheet);
			coppaTextDisokay.DrawCoppaTextDisplay(GameFont, pointspritebatchtoplayer, frameforcoppa.Offset,TextAlpha);
			acceptbutton.DrawAcceptButton(pointspritebatchtoplayer, SpriteSheet, GameFont, frameforcoppa.Offset);

			entrybox.DrawEntryBox(pointspritebatchtoplayer, frameforcoppa.Offset, SpriteSheet,GameFont);

			if (IsShowingKeyboardVersion)
			{
				keyboardmanager.DrawKeyBoardManager(GameFont, SpriteSheet, pointspritebatchtoplayer);
			}
			else
			{
				dropdownmanager.DrawDropDownManager(GameFont, SpriteSheet, pointspritebatchtoplayer);
			}

			// The box face and its text draw after the input widgets so they sit on top, while the
			// black shadow was drawn earlier, beneath them.
			entrybox.PostEntryBox(pointspritebatchtoplayer, frameforcoppa.Offset, SpriteSheet, GameFont);
		}
	}
}
