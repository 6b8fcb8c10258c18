/*
 * Shows a fixed promotional text box with a back button. ActivateTrainInfo creates the text box,
 * so it must run before the update or draw does anything. The caller passes in its own lerp value.
 * Back is polled only once that value reaches -1024, an exit is reported once, and the view closes
 * when the value has returned to 0.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.Overworld;

namespace PixelDice.ShopInterirors
{
	namespace SaleCamp
	{
		namespace TrainSaleInfo
		{
			class TrainSaleInfocontroller
			{
				public bool ViewingTrainSaleInfo;
				ShopTextBox textbox;
				bool Exiting;
				BackOKButton backbutton;

				public TrainSaleInfocontroller (Player localplayer)
				{
					ViewingTrainSaleInfo = false;
					backbutton = new BackOKButton (localplayer);
				}

				public void ActivateTrainInfo(SpriteFont GameFont)
				{
					// Clears any earlier exit so that reopening behaves like the first opening.
					Exiting = false;
					ViewingTrainSaleInfo = true;
					textbox = new ShopTextBox (GameFont, "For the whole of this promotion, the racoon is offering 50% off on all items as part of the google summer sale!~~To see his bargains, just play a level as normal and buy whatever you need from his shop on the train!", false);
				}

				public bool UpdateTrainInfo(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, float leprervalue)
				{
					bool ExitPressed = false;
					if (ViewingTrainSaleInfo)
					{
						textbox.UpdateShopTextBox (DeltaTime, MultiTouchTapArray, localplayer);
						// Back is polled only when the caller's lerp has fully arrived at -1024.
						if (leprervalue == -1024)
						{
							ExitPressed = backbutton.UpdateBackOKButton (MultiTouchTapArray, DeltaTime);
						}
						// A second press while the view is already exiting is swallowed, so the
						// caller sees the exit only once.
						if (ExitPressed == true && Exiting == true)
						{
							ExitPressed = false;
						}
						else if (ExitPressed == true)
						{
							Exiting = true;
						}
						// The view turns off only after an exit has started and the caller's lerp
						// is back at 0.
						if (Exiting == true && leprervalue == 0)
						{
							ViewingTrainSaleInfo = false;
						}
					}
					return ExitPressed;
				}

				public void DrawTrainInfo(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, Vector2 Offset, Texture2D HUDSheet, Texture2D SpriteSheet)
				{
					if (ViewingTrainSaleInfo)
					{
						textbox.DrawShopTextBox (pointspritebatchtoplayer, GameFont, Offset, HUDSheet);
						backbutton.DrawBackOKButton (pointspritebatchtoplayer, SpriteSheet, GameFont, Offset);
					}
				}

			}
		}
	}
}
