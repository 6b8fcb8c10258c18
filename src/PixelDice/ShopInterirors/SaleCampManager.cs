/*
 * Runs the sale camp shop screen. The constructor builds a back button, a green "Get Dice" button,
 * the corner controller, the sign, and the train-sale button and panel. It also shows a waiting
 * message when the sale manager has not been set from server time. Each frame, the update runs one
 * of three modes (waiting message, train-sale panel, or main view) and returns whether an exit
 * started. Horizontal movement is shared through the corner controller's lerperForEverything,
 * which both methods read and which the update also sets; ExitLerper adds a second offset for
 * leaving.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.SaleSystem;
using PixelDice.ShopInterirors.SaleCamp;
using PixelDice.ShopInterirors.SaleCamp.HarrysCorner;
using PixelDice.ShopInterirors.SaleCamp.TrainSaleInfo;
using SEngine.Localization;

namespace PixelDice.ShopInterirors
{
	internal class SaleCampManager
	{
		ShopTextBox shopinfobox;
		public BackOKButton okbutton;
		public BackOKButton GoToIAPButton;
		/// <summary>
		/// Extra x offset added to the back button, the Get Dice button and the train panel; it
		/// only starts moving once an exit begins.
		/// </summary>
		LerpHandler_Float ExitLerper;
		SaleCamp.GarysCornerController garyscornercontroller;
		GoogolSign googolsign;
		/// <summary>
		/// The waiting manager is created only when this starts true, so every use of
		/// waitingmanager is guarded by this flag.
		/// </summary>
		bool ShowingWaitingMessage;
		WaitingManager waitingmanager;
		SaleCamp.TrainSaleInfo.TrainSaleButton trainsalebutton;
		SaleCamp.TrainSaleInfo.TrainSaleInfocontroller trainsaleinfo;

		public SaleCampManager(SpriteFont GameFont, Player localplayer)
		{
			string BackText = Localization.GetText(2200);
			shopinfobox = new ShopTextBox(GameFont, BackText, false);
			okbutton = new BackOKButton(localplayer);
			okbutton.BackOKButtonForInteriors(localplayer);
			GoToIAPButton = new BackOKButton(localplayer);
			GoToIAPButton.BackOKButtonForGetDIceSaleShop(localplayer);
			GoToIAPButton.Back_OKButton.SetToGreen();
			GoToIAPButton.Back_OKButton.SetButtonText(true, "Get", "Dice");
			GoToIAPButton.Back_OKButton.GoldenFlashingText = true;
			ExitLerper = new LerpHandler_Float();
			garyscornercontroller = new GarysCornerController(localplayer);
			googolsign = new GoogolSign();

			ShowingWaitingMessage = false;
			if(!PixelDice.SaleSystem.SaleManager.SetFromServerTime)
			{
				ShowingWaitingMessage = true;
				waitingmanager = new WaitingManager(GameFont);
			}

			trainsaleinfo = new TrainSaleInfocontroller(localplayer);
			trainsalebutton = new TrainSaleButton();
		}

		public bool UpdateMonsterSaleCampManager(float DeltaTime, Vector2[] MultiTouchTapArray, bool Exiting, Player localplayer, SpriteFont GameFont)
		{
			bool ExitHappening = false;
			// The back button is not polled while history or the train panel is open, so neither
			// view can start an exit.
			if (!garyscornercontroller.ViewingHistory && !trainsaleinfo.ViewingTrainSaleInfo)
			{
				ExitHappening = okbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);
			}
			// A caller that is already exiting can never start a second exit.
			if (Exiting)
			{
				ExitHappening = false;
			}

			if(ShowingWaitingMessage)
			{
				bool Done = waitingmanager.UpdateWaitingManager(DeltaTime, MultiTouchTapArray, localplayer, GameFont);
				if(Done)
				{
					ShowingWaitingMessage = false;
				}
			}
			else if(trainsaleinfo.ViewingTrainSaleInfo)
			{
				// The corner controller's update is skipped in this branch, so the shared lerp is
				// advanced here. Once the panel reports it is closing, the lerp heads back to 0
				// and slides the main view back.
				bool ChangingBack = trainsaleinfo.UpdateTrainInfo(DeltaTime, MultiTouchTapArray, localplayer, garyscornercontroller.lerperForEverything.Value);

				if(ChangingBack)
				{
					garyscornercontroller.lerperForEverything.SetLerp(false, 0, 0, 3);
				}
				garyscornercontroller.lerperForEverything.UpdateLerpHandler(DeltaTime);
			}
			else
			{
				bool OpenTrainPanel = trainsalebutton.UpdateTrainSaleButton(DeltaTime, MultiTouchTapArray, garyscornercontroller.lerperForEverything.Value);
				if(OpenTrainPanel)
				{
					trainsaleinfo.ActivateTrainInfo(GameFont);
					// Moves the shared offset toward -1024. The panel is drawn at that value plus
					// 1024, so at -1024 it sits at x 0 while the main view has shifted a full 1024
					// left.
					garyscornercontroller.lerperForEverything.SetLerp(false, -1024, 0, 3);
				}

				shopinfobox.UpdateShopTextBox(DeltaTime, MultiTouchTapArray, localplayer);
				bool IAPReturnStatus = garyscornercontroller.UpdateGarysCornerController(MultiTouchTapArray, DeltaTime, localplayer, GameFont);

				bool GoIAPPoo = GoToIAPButton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);
				// History viewing blocks both the exit and the Get Dice button, even if either was
				// tapped this frame.
				if (Exiting || garyscornercontroller.ViewingHistory)
				{
					ExitHappening = false;
					GoIAPPoo = false;
				}

				if (GoIAPPoo)
				{
					Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroConfirm);
					Game1.iapoverlay.ActivateIAP(localplayer, false, GameFont);
				}

			}

			// Starting an exit makes the sign, train button and about button leave, and starts
			// ExitLerper with (-512, 0, 3). The map-recreate flag is cleared after forcing the
			// town view so the redirect happens only once.
			if (ExitHappening && !garyscornercontroller.ViewingHistory)
			{
				googolsign.Exit();
				trainsalebutton.Exit();
				garyscornercontroller.aboutgoogolbutton.Exit();
				ExitLerper.SetLerp(false, -512, 0, 3);

				if (ShowingWaitingMessage)
				{
					waitingmanager.GoBackDuringWaitingManager();
				}

				if (HarrysText.ForceBackToRecreateMap)
				{
					Game1.forcemenustatetoThis = CustomizationMode.ForceToTownView;
					HarrysText.ForceBackToRecreateMap = false;
				}
			}
			// These two run in every mode, so exit and sign animations continue regardless of
			// which branch ran above.
			ExitLerper.UpdateLerpHandler(DeltaTime);
            googolsign.UpdateGoogolSign(DeltaTime);
			return ExitHappening;
		}

		public void DrawGrowthSaleCampManager(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, float VerticalOffset, Texture2D HUDSheet, Texture2D SpriteSheet)
		{
			// The sign is pinned at x 20 on the floor line. Its origin Y equals its height, so its
			// bottom edge rests on the floor.
			googolsign.vLocation = new Vector2(20, ShopEnvironment.FloorHeight);
			googolsign.DrawOrigin.Y = googolsign.DrawRect.Height;
			googolsign.DrawGoogolSign(pointspritebatchtoplayer, SpriteSheet);


			if (ShowingWaitingMessage)
			{
				waitingmanager.DrawWaitingManager(pointspritebatchtoplayer, GameFont, new Vector2(garyscornercontroller.lerperForEverything.Value, VerticalOffset), HUDSheet);
			}
			else
			{
				// Main-view pieces follow the shared lerp, so they slide off together when the
				// train panel opens.
				shopinfobox.DrawShopTextBox(pointspritebatchtoplayer, GameFont, new Vector2(garyscornercontroller.lerperForEverything.Value, VerticalOffset), HUDSheet);
				GoToIAPButton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(ExitLerper.Value + garyscornercontroller.lerperForEverything.Value, 0));
				garyscornercontroller.DrawGarysCornerController(pointspritebatchtoplayer, SpriteSheet, GameFont, HUDSheet);

				if (trainsaleinfo.ViewingTrainSaleInfo)
				{
					trainsaleinfo.DrawTrainInfo(pointspritebatchtoplayer, GameFont, new Vector2(ExitLerper.Value + garyscornercontroller.lerperForEverything.Value + 1024, 0), HUDSheet, SpriteSheet);
				}
			}
			// The back button is drawn in every mode. The train button uses the negated shared
			// value and moves the opposite way: at -1024 it is drawn at +1024.
			okbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(ExitLerper.Value + garyscornercontroller.lerperForEverything.Value, 0));
			trainsalebutton.DrawTrainSaleButton(pointspritebatchtoplayer, SpriteSheet, new Vector2(-garyscornercontroller.lerperForEverything.Value, 0));
		}



	}
}
