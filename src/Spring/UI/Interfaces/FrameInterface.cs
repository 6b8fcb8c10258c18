/*
 * Defines frame operations: size and border widths, location, colour from a UIColour or a Vector3,
 * per-frame update, drawing at an offset, and orientation refresh.
 */
using SEngine.Player;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Spring.UI.Interfaces
{
	internal interface FrameInterface
	{
		float GetHeight();
		float GetWidth();
		float GetFrameBorderLeftRightWidth();
		float GetFrameBorderTopBottomWidth();
		Vector2 GetLocation();
		void SetColour (UIColour colour);
		void SetColour (Vector3 colour);
		void UpdateFrame(float deltaTime);
		void SetLocation(Vector2 location);
		void DrawFrame(Vector2 offset, SpriteBatch spritebatch);
		void SetPositionsOnRotate();
	}
}
