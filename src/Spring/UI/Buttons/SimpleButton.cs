/*
 * A rectangular button that extends SimpleFrame and implements ButtonInterface explicitly, so its
 * button methods can be called only through that interface. CheckTouch tests the first tap slot
 * against the frame at offset plus location. Separately, it sets the hover flag when the current
 * touch point lies inside the frame. While hovered, DrawButton draws a slightly larger highlight
 * frame behind the button, then the button frame and its text, and finally clears the hover flag.
 * Hover must therefore be set again by CheckTouch or SetIsMouseOver before each draw.
 * SetPositionsOnRotate fills SelectionScale, which SetLocation uses to place the highlight frame,
 * so it should run before SetLocation.
 */
using System;
using SEngine;
using SEngine.Player;
using SEngine.Rendering;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.UI.Colour;
using Spring.UI.Generic;
using Spring.UI.Interfaces;
using Spring.UI.Themes;

namespace Spring.UI.Buttons
{
	internal class SimpleButton : SimpleFrame, ButtonInterface
	{
		public GameObject TextObject;
		private string Text;
		private bool MouseIsOver;
		public bool Enabled;

		/// <summary>
		/// The rotated button scale plus a 6 by 6 margin, set only in SetPositionsOnRotate. It
		/// stays zero until then, so an earlier SetLocation shifts the highlight frame by nothing.
		/// </summary>
		private Vector2 SelectionScale;
		private bool DrawFromTopLeft;
		private SimpleFrame highlightFrame;
		public SimpleButton (string text,
			float width = 200f,
			float height = 40f,
			bool drawFromTopLeft = false)
			: base (width, height, drawFromTopLeft)
		{
			Text = text;
			// Text is uppercased once, at construction, so later theme changes do not affect it.
			if (CurrentTheme.RenderTextInCaps)
				Text = Text.ToUpper (); 
			TextObject = new GameObject ();
			TextObject.scale = 3f;
			TextObject.SetAllColours (Vector3.One);
			
			SetAllColours(ColourData.ButtonColour);
			DrawFromTopLeft = drawFromTopLeft;
			// The highlight frame is one line width larger on each side, so it shows as a border
			// behind the button. For example, width 200 with LineWidth 2 gives 204.
			highlightFrame = new SimpleFrame (width + ( CurrentTheme.LineWidth * 2.0f),height + (CurrentTheme.LineWidth * 2.0f), DrawFromTopLeft);
			highlightFrame.SetAllColours (ColourData.ButtonColour);
			Enabled = true;
		}
		
		void ButtonInterface.SetEnable(bool enable) 
		{
			Enabled = enable;
		}

		bool ButtonInterface.Enabled()
		{
			return Enabled;
		}

		void ButtonInterface.SetIsMouseOver(bool isOver) 
		{
			MouseIsOver = isOver;
		}

		bool ButtonInterface.CheckTouch (Player player, Vector2 offset, bool useReleaseTap = false)
		{
			//ignore touches that aren't enabled
			if (!Enabled)
				return false;
				
			bool returnBool = false;
			Vector2 checkForTouch = Vector2.Zero;
			if (useReleaseTap)
			{
				checkForTouch = player.touchinput.ReleaseTapArray [0]; ;
			}
			else
			{
				checkForTouch = player.touchinput.MultiTouchTapArray [0]; 
			}
			
			// A negative X marks an empty tap slot, so only a real tap inside the bounds returns
			// true.
			if(checkForTouch.X >= 0)
			{
				if( MathStuff.CheckPointCollision(true, (offset + vLocation), 1f, vScale.X, vScale.Y, checkForTouch))
				{
					returnBool = true;
				}
			}
			else if(MouseIsOver == true && player.touchinput.TouchLocation.X < 0)
			{
				MouseIsOver = false;
				returnBool = false;
			}
			// Hover is recomputed on every call from the live touch location, whether or not a tap
			// hit. X must be strictly above zero, so a touch at X = 0 never counts as hover.
			MouseIsOver = false;
			if(player.touchinput.TouchLocation.X > 0 && MathStuff.CheckPointCollision(true, (offset + vLocation), 1f, vScale.X, vScale.Y, player.touchinput.TouchLocation))
			{
				MouseIsOver = true;
			}
			return returnBool;
		}

		float ButtonInterface.GetWidth ()
		{
			return this.vScale.X;
		}

		float ButtonInterface.GetHeight ()
		{
			return this.vScale.Y;
		}

		void ButtonInterface.SetLocation(Vector2 location)
		{
			vLocation = location;
			highlightFrame.Location = location;
			if(!DrawFromTopLeft)
			{
				highlightFrame.Location -= (SelectionScale * 0.5f);
			}
		}

		Vector2 ButtonInterface.GetLocation()
		{
			return vLocation;
		}

		void ButtonInterface.Update(float deltaTime)
		{
			UpdateColours(deltaTime);
		}

		void ButtonInterface.DrawButton(Vector2 offset, SpringFont springFont, SpriteBatch spritebatch)
		{
			if(MouseIsOver)
			{
				highlightFrame.DrawFrame(offset, spritebatch);
				SetColours(false, 0.01f, 
				           ColourData.ButtonHighlightColour.X, ColourData.ButtonHighlightColour.Y, ColourData.ButtonHighlightColour.Z, fTargetRed, fTargetGreen, fTargetBlue);
			}
			DrawFrame(offset, spritebatch);
			if(MouseIsOver)
			{
				// offset is a struct parameter, so this lift of 5% of SelectionScale.Y moves only
				// the hovered text and leaves the caller's vector unchanged.
				offset.Y -= (SelectionScale.Y * 0.05f);
			}
			TextFunctions.DrawJustifiedText(Text, TextObject.scale, vLocation + TextObject.vLocation + offset, TextObject.GetColour(), TextObject.fAlpha,
                springFont, spritebatch, false);
			// Clearing hover after drawing means the button shows the highlight only on frames
			// where hover was set again.
			MouseIsOver = false;
		}

		void ButtonInterface.SetPositionsOnRotate(float extraScale = 1.0f)
		{
			this.SetPositionsOnRotate();
			// Replaces the constructor's fixed text scale of 3 with 3 adjusted for the current
			// orientation.
			this.TextObject.scale = OrientationMath.GetScaleToMatchRotation (3f, false);
			this.SelectionScale = this.vScale;
			this.SelectionScale += OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait (new Vector2 (6f, 6f), true, true, true);
			this.highlightFrame.SetPositionsOnRotate ();
		}
	}
}
