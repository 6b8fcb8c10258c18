using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace PixelDice.ShopInterirors
{
	/// <summary>
	/// Shows the architect description with an OK button; the hardware back button also counts as
	/// OK.
	/// </summary>
	class ArchitectInfo
	{
		ShopTextBox shopinfobox;
		public BackOKButton okbutton;

		public ArchitectInfo(SpriteFont GameFont, Player localplayer)
		{
			string description = Architect_BuildingAvailable.GetArchitectShopInteriorDescription();

			shopinfobox = new ShopTextBox(GameFont, description, false);

			//Make this a back/OK button
			okbutton = new BackOKButton(localplayer);
			okbutton.BackOKButtonForInteriors(localplayer);
		}

		//Returns true if this screen wants to eit
		public bool UpdateArchitectInfo(float DeltaTime, Vector2[] MultiTouchTapArray, bool Exiting, Player localplayer)
		{
			//Update the shop text box
			shopinfobox.UpdateShopTextBox(DeltaTime, MultiTouchTapArray, localplayer);

			//Update The OK Button
			bool okbuttonPressed = okbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);

			if (localplayer.playerinput.BackbuttonPressed)
			{
				okbuttonPressed = true;
			}

			// The back press is used up here even when Exiting turns it off, so it cannot reach
			// another screen.
			localplayer.playerinput.BackbuttonPressed = false;

			//IF this screen is set up for exiting then just give everything full override
			if (Exiting)
			{
				// While exiting, presses are ignored so the exit is not fired twice.
				okbuttonPressed = false;
			}

			return okbuttonPressed;
		}

		//Draw the Main Info 
		public void DrawArchitectInfo(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, float VerticalOffset, Texture2D HUDSheet, Texture2D SpriteSheet)
		{
			//Shop text box
			shopinfobox.DrawShopTextBox(pointspritebatchtoplayer, GameFont, new Vector2(0, VerticalOffset), HUDSheet);

			//The OK Button
			okbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(VerticalOffset, 0));
			
		}
	}
}
