/*
 * Defines the operations shared by every button type: size, enable state, hover flag, touch test,
 * placement, per-frame update, drawing and orientation refresh.
 */
using SEngine.Player;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Spring.UI.Interfaces
{
	internal interface ButtonInterface
	{
		float GetHeight();
		float GetWidth();
		bool Enabled();
		void SetEnable(bool enable);
		void SetIsMouseOver(bool isOver);
		/// <summary>
		/// Returns true when a tap hits the button. useReleaseTap chooses which tap input is read.
		/// </summary>
		bool CheckTouch(Player player, Vector2 offset, bool useReleaseTap = false);
		void SetLocation(Vector2 location);
		Vector2 GetLocation();
		void Update(float deltatime);
		void DrawButton(Vector2 offset, SEngine.SpringFont springfont, SpriteBatch spritebatch);
		void SetPositionsOnRotate(float extraScale = 1.0f);
	}
}
