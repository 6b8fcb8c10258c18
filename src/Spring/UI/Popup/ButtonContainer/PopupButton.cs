/*
 * Pairs a small factory-made button with an optional callback. UpdatePopupButton tests for a press
 * at the given offset and invokes the callback when one is set. It also returns whether the button
 * was pressed, so the caller can react too. Drawing and SetPositionsOnRotate just forward to the
 * button.
 */
using Spring.UI.ButtonNew;
using Spring.UI.Factory;
using Spring.UI.Generic;

namespace Spring.UI.Popup.ButtonContainer
{
	class PopupButton
	{
		public delegate void OnButtonPressed();
		OnButtonPressed ButtonPressedCallback;

		newButtonBase button;

		public PopupButton(string text, OnButtonPressed callback)
		{
			button=ButtonFactory.CreateNewButton(text, DefaultButtonLength.SMALL, 200);
			ButtonPressedCallback=callback;
		}

		public bool UpdatePopupButton(SEngine.Player.Player player,Microsoft.Xna.Framework.Vector2 offset)
		{
			bool pressed=button.CheckTouch(player, offset, true, false);

			if(pressed&&ButtonPressedCallback!=null)
			{
				ButtonPressedCallback();
			}

			return pressed;
		}

		public void DrawPopupButton(Microsoft.Xna.Framework.Vector2 offset, Microsoft.Xna.Framework.Graphics.Texture2D spritesheet,
			SEngine.SpringFont springfont, Microsoft.Xna.Framework.Graphics.SpriteBatch spritebatch)
		{
			button.DrawButtonBase(offset, springfont, spritebatch);
		}

		public void SetPositionsOnRotate(float x,float y)
		{
			button.SetLocation(new Microsoft.Xna.Framework.Vector2(x, y));
		}
	}
}
