using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;


namespace PixelDice.Shop_Equip
{
	/// <summary>
	/// Once forced out it slides down 200 and never takes input again.
	/// </summary>
	internal class TrainShopBackButton
	{
		FramedButton backbutton;
		LerpHandler_Float verticalexitlerper;

		//so once this button is exited it should not be active any more until the mode exits
		bool Exited;

		public TrainShopBackButton(Player localplayer)
		{
			verticalexitlerper = new LerpHandler_Float();
			//This is the button for backing out of 	Inventory Shop, Making Shop and Moogle Shop
			backbutton = new FramedButton(ButtonResult.None, new Vector2(104, 710), false, 0, 1.5f, true, 0, true, false, false, true, localplayer);
			backbutton.scale = 5;
			backbutton.DrawRect.Width = 35;

			backbutton.SetButtonType(true);
			backbutton.SetButtonText(false, SEngine.Localization.Localization.GetText(1367), "");

			// Scale is set to 5 first and then cut by the screen ratio, so that order must stay.
			backbutton.scale = backbutton.scale * Game1.ScreenRationReductionMultiplier.Y;
			backbutton.ButtonText.scale = backbutton.ButtonText.scale * Game1.ScreenRationReductionMultiplier.Y;
		}

		public bool UpdateTrainShopBackButton(float DeltaTime, Vector2[] MultiTouchTapArray)
		{
			verticalexitlerper.UpdateLerpHandler(DeltaTime);

			//status
			//Update this always because x is supposed to be -1
			bool backbuttonexited = false;

			//Make sure these button can't be reactive once exited
			if((Exited == false)
				&&verticalexitlerper.Value == 0)//This line checks to see if the screen it is back on the screen
			{
				backbuttonexited = backbutton.UpdateButton(MultiTouchTapArray, DeltaTime);
			}

			return backbuttonexited;
		}

		//This is for exits when the back button might not already exited
		public void ForceExitButton()
		{
			if (Exited == false)
			{
				Exited = true;
				// The Exited check makes repeat calls do nothing.
				verticalexitlerper.SetLerp(true, 200, 0, 3);
			}
		}

		public void DrawTrainShopBackButton(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, Texture2D SpriteSheet, Vector2 Offset)
		{
			backbutton.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont, SpriteSheet, pointspritebatchtoplayer, Offset + new Vector2(0, verticalexitlerper.Value), SEngine.Sengine.UltraWideSreenDownardsMultiplier);
		}
	}
}
