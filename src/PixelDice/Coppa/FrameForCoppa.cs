/*
 * Keeps the vertical Offset that every widget on the screen adds to its position. The value comes
 * from a float lerp set up between 0 and -600 with a 2.0 duration argument, and Exit sets up the
 * reverse lerp. Update copies the lerp value into Offset, which is -600 before the first update.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PixelDice.Coppa
{
	class FrameForCoppa
	{
		FF_Frame ffFrame;

		internal Vector2 Offset; 

		LerpHandler_Float lerper;

		internal FrameForCoppa()
		{
			Offset = new Vector2(0, -600);

			ffFrame = new FF_Frame(new Vector2(100, 40), new Vector2(824.0f, 600), 7.0f);
			lerper = new LerpHandler_Float();
			lerper.SetLerp(true, 0.0f, -600.0f, 2.0f);
		}

		internal void Exit()
		{
			lerper.SetLerp(false, -600.0f, 0.0f, 2.0f);
		}

		internal void UpdateFrameForCoppa(float DeltaTime)
		{
			lerper.UpdateLerpHandler(DeltaTime);
			Offset = new Vector2(0,lerper.Value);
		}

		internal void DrawFrameForCoppa(SpriteBatch pointspritebatch, Texture2D HUDSheet)
		{
			// Y is reset to 50 before each draw so the frame's base position stays fixed and only
			// Offset moves it.
			ffFrame.vLocation.Y = 50.0f;
			ffFrame.DrawFF_Frame(pointspritebatch, HUDSheet, 1.0f, Offset);
		}
	}
}
