/*
 * Runs a bar of evenly spaced buttons at the bottom of a panel that slides up from below the
 * screen to show itself. A lerper value of 1 pushes the bar down by its height and 0 shows it
 * fully. Activate and Deactivate start those slides, and buttons respond only when the bar is
 * fully shown. The frame and buttons are laid out from the panel's size and the screen
 * orientation.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Spring.UI.GenericUI.Background;
using Spring.UI.Factory;
using System.Collections.Generic;
using SEngine.Player;
using Microsoft.Xna.Framework.Graphics;
using Spring.UI.GenericUI;
using System.Diagnostics.CodeAnalysis;

namespace Spring.UI.Panel.SubPanel.BottomBarButtons
{
	internal class BottomBarButtonManager
	{
		BackgroundFrame frame;
		/// <summary>
		/// Static, so every bar shares this height.
		/// </summary>
		static float bottomBarHeight=60f;
		List<BottomBarButton> buttons;
		LerpHandler_Float lerper;

		public BottomBarButtonManager(List<string> buttonStrings, PanelBase rootPanel)
		{
			//CREATE BUTTONS FROM THE LIST OF STRINGS PASSED INTO THE FUNCTION
			buttons = new List<BottomBarButton>();
			if (buttonStrings != null && buttonStrings.Count > 0)
			{
				for (int count = 0; count < buttonStrings.Count; count++)
				{
					buttons.Add(new BottomBarButton(true, buttonStrings[count]));
				}
			}

			lerper = new LerpHandler_Float();
			// Starts at 1, so a new bar is hidden below its resting place until Activate is
			// called.
			lerper.Value = 1f;

			//CREATES THE BACKGROUND FRAME
			frame= FrameFactory.CreateBackgroundFrame(rootPanel.GetPanelSize().X, bottomBarHeight, ColourData.BottomBarColour);
			
			//ROTATES THE BOTTOM BAR
			SetPositionsOnRotate(rootPanel);
		}

		//SETS A GIVEN BUTTON ACTIVE OR NOT
		public void SetButtonActive(int index, bool IsActivate = true)
		{
			if (IsActivate)
			{
				buttons[index].Activate();
			}
			else {
				buttons[index].Deactivate();
			}
		}

		//SETS ALL BUTTONS ACTIVE OR NOT
		public void SetAllButtonsActive(bool IsActivate = true)
		{
			for (int count = 0; count < buttons.Count; count++)
			{
				if (IsActivate)
				{
					buttons[count].Activate();
				}
				else {
					buttons[count].Deactivate();
				}
			}

		}


		//ACTIVATE AND DEACTIVATE THE BOTTOM BAR
		public void Activate()
		{
			lerper.SetLerp(false, 1f, 0f, 3f, false);
		}
		public void Deactivate()
		{
			lerper.SetLerp(false, 0f, 1f, 3f, false);
		}


		//UPDATE
		public void UpdateBottomBarButtonManager(Player player, float DeltaTime, Vector2 Offset, out int buttonPressed)
		{
			lerper.UpdateLerpHandler(DeltaTime);

			frame.UpdateBackgroundFrame(DeltaTime);
			buttonPressed = -1;
			// Taps are checked only when the bar is fully shown; during a slide buttonPressed
			// stays -1.
			if (lerper.Value == 0)
			{
				for (int count = 0; count < buttons.Count; count++)
				{
					if (buttons[count].UpdateBottomBarButton(player, DeltaTime, Offset))
					{
						//GET WHICH BUTTON WAS PRESSED, SEND OUT
						buttonPressed = count;
						// Moves the first release-tap position far off screen after a press, so
						// other elements do not also act on the same tap.
						player.touchinput.ReleaseTapArray[0] = new Vector2(-1000f, -1000f);
						break;
					}
				}
			}
		}

		public float GetBottomBarHeight()
		{
			return bottomBarHeight;
		}

		//DRAW
		public void DrawBottomBarButtonManager(Vector2 Offset, SpringFont springfont, SpriteBatch spritebatch)
		{
			// The slide offset is value times bar height times the screen-ratio factor; at 1 the
			// bar is pushed fully below its resting place.
			Vector2 Dragoffset = new Vector2(0f, lerper.Value * bottomBarHeight * Sengine.ScreenRatioUpwardsMultiplier.Y);
			frame.DrawBackgroundFrame(Offset+ Dragoffset, spritebatch);
			for (int count = 0; count < buttons.Count; count++)
			{
				buttons[count].DrawBottomBarButton(Offset+ Dragoffset, springfont, spritebatch);
			}
		}

		//RESIZE
		public void SetPositionsOnRotate(PanelBase rootPanel)
		{
			frame.SetPositionsOnRotate();
			Vector2 vLoc = new Vector2(0f, 0f);
			float ContainerToLandscapeMultiplier = 1f;
			if (Orientation.IsLandscape)
			{
				vLoc.X = rootPanel.GetPanelStartX();
				ContainerToLandscapeMultiplier = Sengine.ScreenRatioUpwardsMultiplier.Y;
			}
			else
			{
				frame.vScale= new Vector2(rootPanel.GetPanelSize().X, bottomBarHeight);
				vLoc.X = SpringUI_Main.Paddings[2];
			}
			// Centres the bar vertically half a bar height above the bottom padding, with the
			// height scaled in landscape.
			vLoc.Y= Sengine.ReferenceScreenRes.Y- 0.5f* bottomBarHeight*ContainerToLandscapeMultiplier-SpringUI_Main.Paddings[1];


			// Frame locations are centres, so half the width is added to the left edge.
			vLoc.X += frame.GetWidth() * 0.5f;
			
			frame.SetLocation(vLoc);
			// Splits the width into buttons+1 equal gaps. For example, a 600-wide bar with two
			// buttons puts them at 200 and 400 from its left edge.
			float increment = frame.vScale.X / (buttons.Count + 1);
			float xpos = increment;
			for (int count = 0; count < buttons.Count; count++)
			{
				buttons[count].SetPositionsOnRotate();
				buttons[count].SetLocation(new Vector2(frame.vLocation.X - frame.GetWidth() * 0.5f + xpos, frame.vLocation.Y));
				xpos += increment;
			}
		}

	}
}
