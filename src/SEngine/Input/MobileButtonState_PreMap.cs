namespace SEngine.Input
{
	public class MobileButtonState_PreMap
	{
		public bool MobileBackButtonIsHeld, MobileBackButtonIsTapped, MobileBackButtonIsReleased;

		public void SetNewState(Microsoft.Xna.Framework.Input.GamePadState padstate)
		{
			// The ref arguments are passed as held, released, tapped, matching the mouse calls'
			// held, released, clicked.
			GamePadState_PreMap.UpdateButtonState(ref MobileBackButtonIsHeld, ref MobileBackButtonIsReleased, ref MobileBackButtonIsTapped, padstate.Buttons.Back == Microsoft.Xna.Framework.Input.ButtonState.Pressed);
			
		}


	}
}
