/*
 * Shows a "Checking Server..." box with an animated "Please wait" line while it polls SaleManager.
 * Polling stops once SaleManager reports that its result comes from server time. If the sale is
 * active, the manager starts a slide and returns true on every frame once that slide has settled.
 * Otherwise it swaps in a not-started or has-ended message. GoBackDuringWaitingManager lifts the
 * wait line off the screen through ExitLerper.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.SaleSystem;



namespace PixelDice.ShopInterirors
{
	namespace SaleCamp
	{
		class WaitingManager
		{
			ShopTextBox shopinfobox;
			float Timer;
			bool Waiting;
			LerpHandler_Float lerper;
			int StringID;
			bool Exiting;
			bool CheckISComplete;
			LerpHandler_Float ExitLerper;

			public WaitingManager (SpriteFont GameFont)
			{
				Exiting = false;
				lerper = new LerpHandler_Float ();
				shopinfobox = new ShopTextBox (GameFont, "Checking Server...", false);
				CheckISComplete = false;
				ExitLerper = new LerpHandler_Float ();
				SaleIsON = false;


			}

			public void GoBackDuringWaitingManager()
			{
				ExitLerper.SetLerp (false, 2048, 0, 3);
			}

			bool SaleIsON;

			public bool UpdateWaitingManager(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, SpriteFont GameFont)
			{
				bool ReturnBackToCheckScreen = false;
				// CheckISComplete stays false until SetFromServerTime is set. After that the sale
				// is not checked again in this block.
				if (CheckISComplete == false)
				{
					bool SaleActive = SaleManager.CheckSaleActive (localplayer);
					if (SaleManager.SetFromServerTime)
					{
						CheckISComplete = true;
							if (SaleActive == true)
							{
								Exiting = true;
								// Sends lerper toward -1024. The return test below waits for Value
								// to equal this target.
								lerper.SetLerp (false, -1024, 0, 3);
							}
							else
							{
							if (SaleManager.SaleIsNotYetActive)
							{
								shopinfobox = new ShopTextBox (GameFont, "Sorry the sale Has Not STarted yet! come back soon", false);

							}
							else
							{
								shopinfobox = new ShopTextBox (GameFont, "Sorry the sale is no longer active! thanks for dropping by!", false);
							}
							}
					}
				}
				ExitLerper.UpdateLerpHandler (DeltaTime); 
				lerper.UpdateLerpHandler (DeltaTime);
				shopinfobox.UpdateShopTextBox (DeltaTime, MultiTouchTapArray, localplayer);
				Timer += DeltaTime;
				// Timer wraps every 0.2 and steps StringID through 0 to 3. For example, a Timer of
				// 0.25 becomes 0.05 and StringID goes up by 1.
				if (Timer > 0.2f)
				{
					Timer -= 0.2f;
					StringID++;
					if (StringID > 3)
					{
						StringID = 0;
					}
				}
				// The sale is checked again here, so an inactive sale never returns true, even
				// after the slide settles.
				if (((SaleManager.CheckSaleActive (localplayer) == true) && CheckISComplete == true) && lerper.Value == lerper.TargetValue)
				{
					ReturnBackToCheckScreen = true;
				}
				return ReturnBackToCheckScreen;
			}

			public void DrawWaitingManager(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, Vector2 Offset, Texture2D HUDSheet)
			{
				shopinfobox.DrawShopTextBox (pointspritebatchtoplayer, GameFont, Offset, HUDSheet);
				// The dotted line is shown only while the check is running. StringID values 1 to 3
				// add that many dots.
				if (CheckISComplete == false)
				{
					string TextToDraw = "Please wait";
					switch (StringID)
					{
						case 1:
							TextToDraw = TextToDraw + ".";
							break;
						case 2:
						TextToDraw = TextToDraw + "..";
							break;
						case 3:
						TextToDraw = TextToDraw + "...";
							break;
							
						}
					// The line rises by ExitLerper.Value, so it leaves the top of the screen after
					// GoBackDuringWaitingManager.
					TextFunctions.DrawTextWithDropShadow (TextToDraw, 4, new Vector2 (512, 200 - ExitLerper.Value), Color.White, 0.5f + CharacterSelect.FastFlashingLessExtreme.fRed * 0.5f, GameFont, pointspritebatchtoplayer, Game1.ReferenceScreenRes, true, false);
				}
			}
		}
	}
}
