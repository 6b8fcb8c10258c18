/*
 * Keeps static, shared mouse state: SetMouse takes one MouseState per frame, updates left and
 * right held, released and clicked flags, converts the cursor to reference-resolution units, and
 * derives the position delta and clamped scroll movement, also copied into
 * PC_KeyState.MouseWheelMoveThisFrame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace SEngine.Input
{
	public class MouseStatus
	{
		public static bool LMouseClicked, RMouseClicked;
		public static bool LMouseReleased, RMouseReleased;
		public static bool LMouseHeld, RMouseHeld;

		static bool MouseSet;

		static internal Vector2 MousePositionPositionDelta;
		static public Vector2 MousePosition;
		static int ScrollWheel;
		static public int ScrollWheelMovementThisFrame;

		static public MouseState mousestatus;

		static public void SetMouse(MouseState state)
		{		
			mousestatus = state;
			GamePadState_PreMap.UpdateButtonState(ref LMouseHeld, ref LMouseReleased, ref LMouseClicked, mousestatus.LeftButton == ButtonState.Pressed);
			GamePadState_PreMap.UpdateButtonState(ref RMouseHeld, ref RMouseReleased, ref RMouseClicked, mousestatus.RightButton == ButtonState.Pressed);
			Vector2 RawMousePos = new Vector2(mousestatus.X, mousestatus.Y);


			// On the first call there is no earlier position, so the delta stays at zero and only
			// MouseSet is raised; later deltas are previous minus current, so moving right gives a
			// negative X.
			if (MouseSet)
			{
				// The delta is measured against MousePosition, which is already in reference
				// units, so RawMousePos is rescaled to reference units first.
				MousePositionPositionDelta = MousePosition - (RawMousePos / Game1.ScreenResolution * Sengine.ReferenceScreenRes);
			}
			else
			{
				MouseSet = true;
			}

			RawMousePos /= Game1.ScreenResolution;		
			RawMousePos *= Sengine.ReferenceScreenRes;
			MousePosition = RawMousePos;

			ScrollWheelMovementThisFrame = 0;
			int oldscrollwheel = ScrollWheel;
			ScrollWheel = mousestatus.ScrollWheelValue;
			if (oldscrollwheel != ScrollWheel)
			{
				ScrollWheelMovementThisFrame = ScrollWheel - oldscrollwheel;
				// A jump beyond ±200 is replaced with ±100, so 360 becomes 100 and -240 becomes
				// -100; smaller moves pass unchanged.
				if (ScrollWheelMovementThisFrame > 200 || ScrollWheelMovementThisFrame < -200)
				{
					if (ScrollWheelMovementThisFrame > 100)
					{
						ScrollWheelMovementThisFrame = 100;
					}					
					else
					{
						ScrollWheelMovementThisFrame = -100;
					}
				}
				
			}
			PC_KeyState.MouseWheelMoveThisFrame = ScrollWheelMovementThisFrame;
		}

	}
}
