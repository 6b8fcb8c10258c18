namespace SEngine.Input
{
	public class MobileButtonState_PreMap
	{
		public bool MobileBackButtonIsHeld, MobileBackButtonIsTapped, MobileBackButtonIsReleased;

		public void SetNewState(Microsoft.Xna.Framework.Input.GamePadState padstate)
		{
			// The ref arguments are passed as tapped, released, held, while the mouse calls pass
			// held, released, clicked.
			GamePadState_PreMap.UpdateButtonState(ref MobileBackButtonIsTapped, ref MobileBackButtonIsReleased, ref MobileBackButtonIsHeld, padstate.Buttons.Back == Microsoft.Xna.Framework.Input.ButtonState.Pressed);
			
		}


	}
}
