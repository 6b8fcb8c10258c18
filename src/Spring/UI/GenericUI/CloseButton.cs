/*
 * A close button at a fixed screen position that reports a release tap on it and swaps to a hover
 * sprite while the first touch is over it. UpdateCloseButton sets the hover flag and
 * DrawCloseButton clears it after use, so update must run before draw each frame for the hover
 * sprite to show.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Player;

namespace Spring.UI.GenericUI
{
	internal class CloseButton : GameObject
	{
		public CloseButton()
		{
			DrawRect = new Rectangle(308, 253, 19, 19);
			SetDrawOriginToCentre();
			MouseOverObj = new GameObject() { DrawRect = new Rectangle(288, 253, 19, 19) };
			MouseOverObj.SetDrawOriginToCentre();
			vLocation = new Vector2(944f, 80f);
			scale = 3f;
		}

		public bool UpdateCloseButton(Vector2 Offset, Player player)
		{
			// Only the first touch point and the first release tap are tested.
			if (MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height, player.touchinput.MultiTouchTouchLocations[0]))
			{
				MouseOver = true;
			}
			if (MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height, player.touchinput.ReleaseTapArray[0]))
			{
				return true;
			}
			return false;
		}

		public void DrawCloseButton(Vector2 Offset, SpriteBatch spritebatch, Texture2D SocialUItexture, float AlphaMult)
		{
			if (MouseOver)
			{
				// The hover sprite copies the button's position and scale so it sits exactly over
				// the normal sprite.
				MouseOverObj.scale = this.scale;
				MouseOverObj.vLocation = vLocation;
				MouseOverObj.Draw(spritebatch, SocialUItexture, Offset, MouseOverObj.fAlpha * AlphaMult);
				MouseOver = false;
			}
			else
			{
				Draw(spritebatch, SocialUItexture, Offset, fAlpha * AlphaMult);
			}
		}
		#region PRIVATE
		private bool MouseOver;
		private GameObject MouseOverObj;
		#endregion
	}
}
