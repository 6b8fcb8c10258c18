/*
 * Decides whether a back or OK style button may be pressed, with one overload per button wrapper.
 * Each overload returns true only when the button is non-null, its inner button is enabled and in
 * position, no tutorial mode is active, and Game1.InputHasBeenCleared is false. A null button or
 * any failed test returns false.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
	static class TestButton
	{

		public static bool canPressBackButton (FramedButton button)
		{
			bool CheckVar = false;
			if (button != null)
			{
				if (button.enabled)
				{
					// This uses exact vector equality, so it is true only once the button has
					// fully reached its target, not while it is still moving.
					if (button.vLocation == button.ActiveTargetLocation)
					{
						if (Game1.tutorialmode == ActiveTutorialMode.None)
						{
							if (!Game1.InputHasBeenCleared)
							{
								CheckVar = true;
							}
						}
					}
				}
			}
			return CheckVar;

		}

		public static bool canPressBackButton(CharacterSelect_OKButton_NonStatic button)
		{
			bool CheckVar = false;
			if (button != null)
			{
				if (button.OKButton.enabled)
				{
					// This wrapper and the ones below count as in position whenever X is above
					// zero. A button parked at X 0 or further left cannot be pressed.
					if (button.OKButton.vLocation.X > 0.0f)
					{
						if (Game1.tutorialmode == ActiveTutorialMode.None)
						{
							if (!Game1.InputHasBeenCleared)
							{
								CheckVar = true;
							}
						}
					}

				}
			}
			return CheckVar;



		}
		public static bool canPressBackButton(CharacterSelect_MonsterSellNavButton button)
		{
			bool CheckVar = false;
			if (button != null)
			{
				if (button.NavigationButton.enabled)
				{
					if (button.NavigationButton.vLocation.X > 0.0f)
					{
						if (Game1.tutorialmode == ActiveTutorialMode.None)
						{
							if (!Game1.InputHasBeenCleared)
							{
								CheckVar = true;
							}
						}
					}

				}
			}
			return CheckVar;



		}

		public static bool canPressBackButton(DiceSmasherCancelButton button)
		{
			bool CheckVar = false;
			if (button != null)
			{
				if (button.BackButton.enabled)
				{
					if (button.BackButton.vLocation.X > 0.0f)
					{
						if (Game1.tutorialmode == ActiveTutorialMode.None)
						{
							if (!Game1.InputHasBeenCleared)
							{
								CheckVar = true;
							}
						}
					}

				}
			}
			return CheckVar;



		}

		public static bool canPressBackButton(BackOKButton button)
		{
			bool CheckVar = false;
			if (button != null)
			{
				if (button.Back_OKButton.enabled)
				{
					if (button.Back_OKButton.vLocation.X > 0.0f)
					{
						if (Game1.tutorialmode == ActiveTutorialMode.None)
						{
							if (!Game1.InputHasBeenCleared)
							{
								CheckVar = true;
							}
						}
					}

				}
			}
			return CheckVar;



		}

		public static bool canPressBackButton(OKButton button)
		{
			bool CheckVar = false;
			if (button != null)
			{
				if (button.BackButton.enabled)
				{
					if (button.BackButton.vLocation.X > 0.0f)
					{
						if (Game1.tutorialmode == ActiveTutorialMode.None)
						{
							if (!Game1.InputHasBeenCleared)
							{
								CheckVar = true;
							}
						}
					}

				}
			}
			return CheckVar;



		}

	}
}
