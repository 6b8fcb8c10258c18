/*
 * Turns the last polled D-pad state of a GenericInput into digital movement of -1, 0 or 1 per
 * axis, with up as -1; SetUp clears all four values first, and MovementX and MovementY stay 0.
 */
using Microsoft.Xna.Framework;

namespace SEngine.Input
{
	public class InputMap  
	{
		public float MovementX, MovementY;
		public int DigitalMovementX, DigitalMovementY;

		public void SetUp(GenericInput genericinput)
		{
			DigitalMovementX = 0;
			DigitalMovementY = 0;
			MovementX = 0;
			MovementY = 0;

			// Left wins when both are pressed.
			if (genericinput.currentState.DPad.Left == Microsoft.Xna.Framework.Input.ButtonState.Pressed)
			{
				DigitalMovementX = -1;
			}
			else if (genericinput.currentState.DPad.Right == Microsoft.Xna.Framework.Input.ButtonState.Pressed)
			{
				DigitalMovementX = 1;
			}

			if (genericinput.currentState.DPad.Up == Microsoft.Xna.Framework.Input.ButtonState.Pressed)
			{
				DigitalMovementY = -1;
			}
			else if (genericinput.currentState.DPad.Down == Microsoft.Xna.Framework.Input.ButtonState.Pressed)
			{
				DigitalMovementY = 1;
			}
		}
	}
}
