/*
 * Wraps a ParagraphTeletext in a box that opens and closes by animating VerticalScale, and
 * advances the paragraph's text only while the box is neither opening nor closing. Setup builds a
 * fresh paragraph from either a SpriteFont or a SpringFont through one private overload, and the
 * draw overloads route the same way. Callers set it up, call UpdateTextBox each frame, may feed
 * taps through CheckForTapToSkipText, and call DeactivateBox to close it, with drawing skipped
 * while VerticalScale is zero.
 */
using System;
using Microsoft.Xna.Framework;
using SEngine.Player;
using PixelDice;
using Microsoft.Xna.Framework.Graphics;

namespace SEngine.Text
{
	public class TextBox
	{
		public static bool SetUpTutorialReady;

		public ParagraphTeletext paragraph;

		public bool ActiveForUpdate;

		public float VerticalScale;

		private bool Deactivating;

		/// <summary>
		/// Minimum seconds between accepted skips and after setup, since timer is reset in both
		/// places.
		/// </summary>
		public static float tapDelay = 0.3f;

		private float timer;

		private string debugString;

		public TextBox()
		{
			this.Deactivating = false;
		}

		public void ResetTutorial()
		{
			this.VerticalScale = 0f;
		}

		public void SetUpTextBox(string StringToDraw, SpriteFont GameFont, Vector2 Position, string stringLength, float tscale, float ForceWidthToThisValue = -1f, bool FlashingCursorAtEnd = false, float FrameScale = 2f, float LineHeightModifier = 1f, bool SetToUppere = true)
		{
			this.SetUpTextBox(StringToDraw, Position, stringLength, tscale, ForceWidthToThisValue, FlashingCursorAtEnd, FrameScale, LineHeightModifier, GameFont, null, SetToUppere);
		}

		public void SetUpTextBox(string StringToDraw, SpringFont springFont, Vector2 Position, string stringLength, float tscale, float ForceWidthToThisValue = -1f, bool FlashingCursorAtEnd = false, float FrameScale = 2f, float LineHeightModifier = 1f, bool SetToUppere = true)
		{
			this.SetUpTextBox(StringToDraw, Position, stringLength, tscale, ForceWidthToThisValue, FlashingCursorAtEnd, FrameScale, LineHeightModifier, null, springFont, SetToUppere);
		}

		/// <summary>
		/// GameFont is used when set and springFont otherwise. Each call replaces the paragraph and
		/// restarts the open animation from zero.
		/// </summary>
		private void SetUpTextBox(string StringToDraw, Vector2 Position, string stringLength, float tscale, float ForceWidthToThisValue = -1f, bool FlashingCursorAtEnd = false, float FrameScale = 2f, float LineHeightModifier = 1f, SpriteFont GameFont = null, SpringFont springFont = null, bool SetToUppere = true)
		{
			this.timer = 0f;
			this.VerticalScale = 0f;
			this.ActiveForUpdate = true;
			if (SetToUppere)
			{
				StringToDraw = StringToDraw.ToUpper();
			}
			this.paragraph = new ParagraphTeletext(true);
			this.debugString = StringToDraw;
			if (GameFont != null)
			{
				this.paragraph.SetUpParagraph(Position, 0f, GameFont, tscale, StringToDraw, stringLength, true, FlashingCursorAtEnd, FrameScale, LineHeightModifier, false, -1f);
			}
			else
			{
				this.paragraph.SetUpParagraph(Position, 0f, springFont, tscale, StringToDraw, stringLength, true, FlashingCursorAtEnd, FrameScale, LineHeightModifier, false, -1f);
			}
			this.paragraph.linemaker.scale = tscale;
			// When uppercasing is turned off, the string keeps its case and the line maker's
			// UpperCase flag is cleared to match.
			if (!SetToUppere)
			{
				this.paragraph.linemaker.UpperCase = false;
			}
		}

		/// <summary>
		/// Moves the text up by the frame height plus the tag allowance, so Position marks the
		/// bottom of the bubble rather than its top. The paragraph must already exist from
		/// SetUpTextBox.
		/// </summary>
		public void SetToDrawFromBottomSpeechTag()
		{
			this.paragraph.linemaker.vLocation.Y = this.paragraph.linemaker.vLocation.Y - (this.paragraph.textframe.WidthAndHeight.Y + this.paragraph.textframe.SpechBubbleExtraHeightForTag);
		}

		/// <summary>
		/// Returns true only if the text was already complete. Otherwise it opens the box fully,
		/// finishes the text and returns false on that call.
		/// </summary>
		public bool TryToCompleteParagraph()
		{
			if (this.paragraph.ParagraphIsComplete)
			{
				return true;
			}
			this.VerticalScale = 1f;
			this.paragraph.AutoCompleteParagraph();
			return false;
		}

		public void AutoCompleteParagraph()
		{
			this.VerticalScale = 1f;
			this.paragraph.AutoCompleteParagraph();
		}

		/// <summary>
		/// Scale moves at 8 per second, so opening from 0 takes 0.125 seconds. During those frames
		/// the paragraph gets no time, so the text starts only once the box is fully open.
		/// </summary>
		public void UpdateTextBox(float DeltaTime)
		{
			if (this.ActiveForUpdate)
			{
				if (this.Deactivating && this.VerticalScale > 0f)
				{
					this.VerticalScale -= DeltaTime * 8f;
					this.VerticalScale = Math.Max(0f, this.VerticalScale);
					// Snaps a small remainder to exactly 0 so DrawTutorialBox, which draws only
					// above zero, stops drawing.
					if (this.VerticalScale < 0.01f)
					{
						this.VerticalScale = 0f;
					}
				}
				else if (this.VerticalScale < 1f && !this.Deactivating)
				{
					this.VerticalScale += DeltaTime * 8f;
					this.VerticalScale = Math.Min(1f, this.VerticalScale);
				}
				else
				{
					this.paragraph.UpdateParagraphTeleText(DeltaTime);
				}
			}
			// Advances even when the box is inactive, so tapDelay is measured from the last reset
			// regardless.
			this.timer += DeltaTime;
		}

		/// <summary>
		/// Both the back button and taps push 100 seconds through UpdateTextBox. A box still
		/// opening jumps to full scale, and an open one hands the paragraph that much time.
		/// </summary>
		public void CheckForTapToSkipText(Vector2[] MultiTouchTapArray, bool clearInputs, PlayerInputState playerinputstate)
		{
			if (this.paragraph != null && !this.paragraph.ParagraphIsComplete && this.timer >= TextBox.tapDelay)
			{
				if (playerinputstate.BackbuttonPressed)
				{
					this.UpdateTextBox(100f);
					this.timer = 0f;
					return;
				}
				for (int i = 0; i < MultiTouchTapArray.Length; i++)
				{
					// Only taps with both coordinates positive count. The loop does not stop at
					// the first one, so each qualifying tap in the array applies another
					// 100-second update.
					if (MultiTouchTapArray[i].X > 0f && MultiTouchTapArray[i].Y > 0f)
					{
						this.UpdateTextBox(100f);
						this.timer = 0f;
						if (clearInputs)
						{
							// Moving the tap to negative coordinates makes it fail the positive
							// test in any later check.
							MultiTouchTapArray[i] = new Vector2(-1000f, -1000f);
						}
					}
				}
			}
		}

		public void DeactivateBox()
		{
			this.Deactivating = true;
		}

		public float GetTextBoxWidth()
		{
			// Returns 0 when the paragraph has no frame. The paragraph itself must already exist.
			if (this.paragraph.textframe != null)
			{
				return this.paragraph.textframe.WidthAndHeight.X;
			}
			return 0f;
		}

		public void DrawTutorialBox(Microsoft.Xna.Framework.Graphics.SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet)
		{
			this.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, Microsoft.Xna.Framework.Vector2.Zero);
		}

		public void DrawTutorialBox(Microsoft.Xna.Framework.Graphics.SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset)
		{
			this.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, Offset, false);
		}

		public void DrawTutorialBox(Microsoft.Xna.Framework.Graphics.SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset, bool DrawFromCentre)
		{
			this.DrawTutorialBox(pointspritebatch, HUDSheet, Offset, DrawFromCentre, GameFont, null);
		}

		public void DrawTutorialBox(SpringFont springFont, SpriteBatch pointspritebatch, Texture2D HUDSheet)
		{
			this.DrawTutorialBox(springFont, pointspritebatch, HUDSheet, Microsoft.Xna.Framework.Vector2.Zero);
		}

		public void DrawTutorialBox(SpringFont springFont, SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset)
		{
			this.DrawTutorialBox(springFont, pointspritebatch, HUDSheet, Offset, false);
		}

		public void DrawTutorialBox(SpringFont springFont, SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset, bool DrawFromCentre)
		{
			this.DrawTutorialBox(pointspritebatch, HUDSheet, Offset, DrawFromCentre, null, springFont);
		}

		private void DrawTutorialBox(SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset, bool DrawFromCentre = false, Microsoft.Xna.Framework.Graphics.SpriteFont GameFont = null, SpringFont springFont = null)
		{
			if (this.VerticalScale > 0f)
			{
				if (DrawFromCentre)
				{
					// Shifts left by half the frame width so Offset gives the box's horizontal
					// centre.
					Offset.X = Offset.X - this.paragraph.textframe.WidthAndHeight.X * 0.5f;
				}
				if (GameFont != null)
				{
					this.paragraph.DrawParagraphTeletext(GameFont, pointspritebatch, HUDSheet, this.VerticalScale, Offset, !this.Deactivating, false);
					return;
				}
				if (springFont != null)
				{
					this.paragraph.DrawParagraphTeletext(springFont, pointspritebatch, HUDSheet, this.VerticalScale, Offset, !this.Deactivating, false);
				}
			}
		}
	}
}
