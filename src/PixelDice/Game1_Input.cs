/*
 * Turns each frame's TouchPanel state into shared Game1 input fields: taps, held touch positions,
 * release taps, drag vectors and four-way swipes, all scaled from device pixels to
 * ReferenceScreenRes. Negative sentinel coordinates such as (-1000,-1000) mean "no input", so most
 * readers test X >= 0 or X > 0. SetUpInputLocation saves last frame's touch positions, clears the
 * per-frame fields through EmptyInput_EachFrame and refills them. DragArray, GetDrag and
 * GetDirectionSwipes then read the persistent TouchLocation, TouchStartLocation and
 * TouchTimeStamp. The file also routes in-app purchases through purchaseObserver and PDelay and
 * grants rewards, and UpdateMenuTutorialTownReveal filters taps and drags during the town-reveal
 * tutorial steps.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using static PixelDice.Game1;
using System;
using static PixelDice.Game1.InAppPurchaseObserver;
using System.Collections.Generic;
using PixelDice.SaleSystem;
using Android.Runtime;
using PixelDice.CloudSaveReminder;
using PixelDice.Overworld;

namespace PixelDice
{
	public partial class Game1 : Microsoft.Xna.Framework.Game
	{
		/*
		 * 
		 * GESTURES/INPUT
		 * Take Input from the screen. Notes, dragging is more complicated than 
		 * taking input, as the code doesn't know you wanted the finger positions each frame 
		 * until several frames after they have passed.
		 *		
		*/

		#region Gesture Initialization
		public void InitializeInput()
		{
			// Starts every slot at an off-screen sentinel, so the first frame has no earlier
			// finger to match against.
			MultiTouchLocationsArrayLastFrame = new Vector2[TouchLocationArrayLength];
			for (int i = 0; i < TouchLocationArrayLength; i++)
			{
				MultiTouchLocationsArrayLastFrame[i] = new Vector2(-10000, -10000);
			}

			Mobile_Buttonstate = new MobileButtonState_PreMap();
			// One pre-mapped gamepad state per player slot, indexed 0 to MaxNumberOfPlayers - 1.
			gamepadstates_premapped = new GamePadState_PreMap[MaxNumberOfPlayers];
			for (int i = 0; i < MaxNumberOfPlayers; i++)
			{
				gamepadstates_premapped[i] = new GamePadState_PreMap();
			}
		}
		#endregion

		#region Empty Input FXNS
		/// <summary>
		/// Resets only the per-frame outputs. TouchLocation, TouchStartLocation, TouchTimeStamp and
		/// the drag fields are left alone so a held touch carries across frames. The tap arrays are
		/// replaced with new arrays rather than refilled, so any reference kept from last frame
		/// still sees last frame's data. Only slot 0 of ReleaseTapArray is reset.
		/// </summary>
		public void EmptyInput_EachFrame()
		{
			InputHasBeenCleared = true;
			CurrentNumberofTouchesThisFrame = 0;
			GestureTapLocation = new Vector2(-10000, -10000);
			ReleaseTapArray[0] = new Vector2(-1000, -1000);
			MultiTouchTapArray = new Vector2[TouchLocationArrayLength];
			MultTouchTouchLocations = new Vector2[TouchLocationArrayLength];
			TapLocationCounter = 0;
			Touchlocationcntr = 0;
			for (int i = 0; i < TouchLocationArrayLength; i++)
			{
				MultiTouchTapArray[i] = new Vector2(-1000, -1000);
				MultTouchTouchLocations[i] = new Vector2(-1000, -1000);
			}
		}
		/// <summary>
		/// Also zeroes both drag vectors and sets CancelNextTapRelease, so a finger that is still
		/// down does not carry its drag, or its coming release, into whatever follows the clear.
		/// </summary>
		public void EmaptyAllInput_CancelDrags()
		{
			InputHasBeenCleared = true;
			EmptyInput_EachFrame();
			CancelNextTapRelease = true;
			DragVector = Vector2.Zero;
			DragVectorThisFrame = Vector2.Zero;
		}
		#endregion

		#region Setup Input Location

		/// <summary>
		/// Take the finger and other user input of this frame, and register it as a gameinput for use in the game logic fxns
		/// </summary>
		public void SetUpInputLocation()
		{
			#region Multitouch Tapping Setup 
			TouchCollection tapstate;

			// Must run before EmptyInput_EachFrame, which swaps in a fresh sentinel-filled
			// MultTouchTouchLocations. The null check covers the first call, before that array
			// exists. The copied positions are already in reference units.
			for (int i = 0; i < MultiTouchLocationsArrayLastFrame.Length; i++)
			{
				if (MultTouchTouchLocations != null)
				{
					MultiTouchLocationsArrayLastFrame[i] = MultTouchTouchLocations[i];
				}
			}
			#endregion
			EmptyInput_EachFrame();

			#region Raw input convert
			TouchCounter = 0;
			tapstate = TouchPanel.GetState();

			releasecounter = 0;

			// AllowMultitouch is a local false. While it stays false, only the single-touch branch
			// below runs.
			bool AllowMultitouch = false;

			if (AllowMultitouch)
			{
				CurrentNumberofTouchesThisFrame = 0;
				foreach (TouchLocation location in tapstate)
				{
					if (location.State == TouchLocationState.Moved)
					{
						CurrentNumberofTouchesThisFrame += 1;
						if (Touchlocationcntr < TouchLocationArrayLength)
						{
							MultiTouchTapArray[Touchlocationcntr] = location.Position;
							MultTouchTouchLocations[Touchlocationcntr] = location.Position;
							Touchlocationcntr += 1;
						}
					}
				}

				//remove multitap doubles
				TapLocationCounter = 0;
				// Removes taps that continue an existing finger. For each new tap, the first
				// last-frame position within 150 units clears the tap and is consumed, so it
				// cannot absorb another tap. For example, a tap at (300,400) with a last-frame
				// finger at (360,480) is 100 apart and is dropped.
				for (int i = 0; i < TouchLocationArrayLength; i++)
				{
					if (MultiTouchTapArray[i].X >= 0)
					{
						float[] distanceapart = new float[TouchLocationArrayLength];
						for (int j = 0; j < TouchLocationArrayLength; j++)
						{
							// Empty last-frame slots keep this huge distance, so they can never
							// fall under the 150 threshold.
							distanceapart[j] = 100000000;
						}
						for (int j = 0; j < TouchLocationArrayLength; j++)
						{
							if (MultiTouchLocationsArrayLastFrame[j].X >= 0)
							{
								distanceapart[j] = (MultiTouchTapArray[i] - MultiTouchLocationsArrayLastFrame[j]).Length();

							}
						}
						bool foundsmalldistance = false;
						for (int j = 0; j < TouchLocationArrayLength; j++)
						{
							if (foundsmalldistance == false && distanceapart[j] < 150)
							{
								foundsmalldistance = true;
								MultiTouchTapArray[i] = new Vector2(-1000, -1000);
								MultiTouchLocationsArrayLastFrame[j] = new Vector2(-1000, -1000);

							}
						}
					}
				}

				// Stores this frame's positions for the next frame's duplicate check, before they
				// are scaled below.
				for (int i = 0; i < TouchLocationArrayLength; i++)
				{
					MultiTouchLocationsArrayLastFrame[i] = MultTouchTouchLocations[i];
				}
			}
			else
			{

				// Pressed sets GestureTapLocation, so the last pressed touch in the collection
				// wins. Each array is capped at 4 entries by the literal 4, not by
				// TouchLocationArrayLength.
				foreach (TouchLocation location in tapstate)
				{
					if (location.State == TouchLocationState.Released)
					{
						releasecounter++;
					}
					if (location.State == TouchLocationState.Pressed)
					{
						GestureTapLocation = location.Position;
						if (Touchlocationcntr < 4)
						{
							MultTouchTouchLocations[Touchlocationcntr] = location.Position;
							Touchlocationcntr += 1;
						}
						if (TapLocationCounter < 4)
						{
							MultiTouchTapArray[TapLocationCounter] = location.Position;
							TapLocationCounter += 1;
						}
					}
					// Moved touches enter the held-location list but not MultiTouchTapArray, so
					// taps only ever come from Pressed.
					if (location.State == TouchLocationState.Moved && Touchlocationcntr < 4)
					{
						MultTouchTouchLocations[Touchlocationcntr] = location.Position;
						Touchlocationcntr += 1;
					}

					if (location.State == TouchLocationState.Pressed || location.State == TouchLocationState.Moved)
					{
						// A negative TouchLocation means no touch is in progress, because a
						// release resets it to a sentinel. The first Pressed or Moved frame of a
						// touch therefore sets the start point. Scaling divides by the device size
						// and multiplies by the reference size: on a 2160-wide screen with a 1080
						// reference, x = 1080 becomes 540.
						if (TouchLocation.X < 0)
						{
							TouchStartLocation = location.Position;
							TouchStartLocation /= ScreenResolution;
							TouchStartLocation *= ReferenceScreenRes;
						}
						TouchLocation = location.Position;
						TouchLocation /= ScreenResolution;
						TouchLocation *= ReferenceScreenRes;
						// Adds DeltaTime for each pressed or moved location, so the value measures
						// hold time. With several fingers down it grows faster. TouchLocation ends
						// as the last such location in the collection.
						TouchTimeStamp += DeltaTime;
						TouchCounter++;
					}
					else if (location.State == TouchLocationState.Released)
					{
						// A release counts as a tap only if the touch was held under 1.3 s and
						// GetDrag's TotalDragLength is under 50 reference units. The stored point
						// is TouchLocation, which is already scaled, not the release position.
						if (TouchTimeStamp < 1.3f && TotalDragLength < 50)
						{
							ReleaseTapArray[0] = TouchLocation;
						}
						TouchStartLocation = new Vector2(-1000, -1000);
						TouchLocation = new Vector2(-1000, -1000);
						TouchTimeStamp = 0;
						DragHasCollided = false;
					}
				}
			}

			// Only real positions are scaled, so sentinels keep their exact values for the X >= 0
			// tests elsewhere.
			if (GestureTapLocation.X >= 0)
			{
				GestureTapLocation /= ScreenResolution;
				GestureTapLocation *= ReferenceScreenRes;
			}
			for (int i = 0; i < TouchLocationArrayLength; i++)
			{
				if (MultTouchTouchLocations[i].X >= 0)
				{
					MultTouchTouchLocations[i] /= ScreenResolution;
					MultTouchTouchLocations[i] *= ReferenceScreenRes;
				}

				if (MultiTouchTapArray[i].X >= 0)
				{
					MultiTouchTapArray[i] /= ScreenResolution;
					MultiTouchTapArray[i] *= ReferenceScreenRes;
				}
				#endregion
			}
		}
		#endregion

		#region Drag Functions
		#region Drag Update
		/// <summary>
		/// Keeps a 6-slot history of TouchLocation with the newest sample at index 0, sampled every
		/// 0.05 s, so it spans about 0.3 s of movement. While touching, waitaframetoslearhistory is
		/// set to false. On the first frame without a touch the history is rebuilt as sentinels and
		/// the flag becomes true. On later untouched frames TouchHistory[0] is already negative, so
		/// nothing is rebuilt and the method returns early.
		/// </summary>
		void DragArray()
		{
			int HowManyFramesYouWantToRecord = 6;// the more frames you record, the more noticable the mouse drags logs are to eachother
			if (TouchLocation.X <= 0)
			{
				bool ReSetMouseLog = false;
				// An empty history, or a false flag, always forces the rebuild through the else
				// branch.
				if (TouchHistory.Length != 0 && waitaframetoslearhistory == true)
				{
					if (TouchHistory[0].X >= 0)
					{
						ReSetMouseLog = true;
					}
				}
				else
				{
					ReSetMouseLog = true;
				}

				if (ReSetMouseLog == true)
				{
					TouchHistoryTimer = 0;
					TouchHistory = new Vector2[HowManyFramesYouWantToRecord];
					for (int i = 0; i < HowManyFramesYouWantToRecord; i++)
					{
						TouchHistory[i] = new Vector2(-1000, -1000);
					}
				}

				if (waitaframetoslearhistory == false)
				{
					waitaframetoslearhistory = true;
				}
				else
				{
					return;
				}
			}
			else
			{
				// The timer counts down by DeltaTime. A sample is taken only when it goes below
				// zero, and the timer is then reloaded to 0.05 s.
				TouchHistoryTimer -= DeltaTime;
				if (TouchHistoryTimer < 0 && TouchHistory != null)
				{
					// Shifts samples toward the end, dropping the oldest at index 5, before the
					// current position is written to index 0.
					for (int i = HowManyFramesYouWantToRecord - 1; i > 0; --i)
					{
						if (TouchHistory.Length != 0)
						{
							TouchHistory[i] = TouchHistory[i - 1];
						}
					}
					if (TouchHistory.Length != 0)
					{
						TouchHistory[0] = TouchLocation;
					}
					TouchHistoryTimer = .05f;
				}
				waitaframetoslearhistory = false;
			}
		}
		/// <summary>
		/// Needs both this frame's and last frame's touch to be valid. On the first touched frame
		/// it only records TouchLocationLastFrame, so a drag starts one frame later. DragVector is
		/// reused: first as this frame's step, whose length becomes DragSpeed, then as the total
		/// offset from the touch start. For example, with start (100,100), last (110,100) and now
		/// (130,100), DragVectorThisFrame is (20,0), DragSpeed is 20, DragVector is (30,0) and
		/// TotalDragLength is 30.
		/// </summary>
		void GetDrag()
		{
			if (TouchStartLocation != TouchLocation)
			{
				if (TouchLocation.X >= 0)
				{
					if (TouchLocationLastFrame.X >= 0)
					{
						DragVectorThisFrame = TouchLocation - TouchLocationLastFrame;
						DragVector = TouchLocation - TouchLocationLastFrame;
						DragSpeed = DragVector.Length();
						DragVector = TouchLocation - TouchStartLocation;
						TotalDragLength = DragVector.Length();
						DragActive = true;
					}
					TouchLocationLastFrame = TouchLocation;
				}
				else//stop any drag if this frame isnt a drag frame
				{
					// No finger this frame: the drag state is reset and last frame is set to a
					// sentinel, so the next touch starts a new drag instead of jumping from the
					// old position.
					TouchLocationLastFrame = new Vector2(-10000, -100000);
					DragVectorThisFrame = Vector2.Zero;
					TotalDragLength = 0;
					DragActive = false;
					DragUsedAsSwipe = false;
				}
			}
			else // stop drag if last fram and this frame are the same pos
			{
				// Position equal to the start point also covers the released state, where both are
				// the same sentinel, so the drag is ended the same way.
				TouchLocationLastFrame = new Vector2(-10000, -100000);
				DragVectorThisFrame = Vector2.Zero;
				TotalDragLength = 0;
				DragActive = false;
				DragUsedAsSwipe = false;
			}
		}
		#endregion
		#endregion

		#region directional swipes
		/// <summary>
		/// Clears all four flags each call, so each flag is only true on the frame it fires. The
		/// swipe threshold is 1/32 of ScreenResolution.X (60 for a 1920-wide screen), compared
		/// against a distance in reference units. A touch older than 1.9 s never counts as a swipe.
		/// </summary>
		void GetDirectionSwipes()
		{
			SwipeUp = false;
			SwipeRight = false;
			SwipeDown = false;
			SwipeLeft = false;

			float SwipeDistanceMin = ScreenResolution.X / 32;
			float SwipeTimeStampMax = 1.9f;

			float newvar = (TouchLocation - TouchStartLocation).Length();
			newvar = Math.Abs(newvar);
			if (newvar > SwipeDistanceMin && TouchTimeStamp < SwipeTimeStampMax)//you moved the mouse a decent distance
			{
				// The larger axis of movement picks the direction. Equal X and Y movement falls to
				// horizontal because the test is strict. Y grows downward, so a larger Y is
				// SwipeDown.
				if (Math.Abs(TouchLocation.X - TouchStartLocation.X) < Math.Abs(TouchLocation.Y - TouchStartLocation.Y))//your probably trying to make a vertical drag
				{
					if (TouchLocation.Y > TouchStartLocation.Y)
					{
						if (SwipeDownEnabled == true)
						{
							SwipeDown = true;
							// Pushing TouchTimeStamp past the maximum keeps this touch from firing
							// another swipe until the release resets it to 0. It also keeps the
							// release from counting as a tap, since that needs a hold under 1.3 s.
							// A disabled direction leaves the timestamp untouched.
							TouchTimeStamp = SwipeTimeStampMax + 1;
						}
					}
					else
					{
						if (SwipeUpEnabled == true)
						{
							SwipeUp = true;
							TouchTimeStamp = SwipeTimeStampMax + 1;
						}
					}
				}
				else//your probably trying to make a horizontal drag
				{
					if (TouchLocation.X > TouchStartLocation.X)
					{
						if (SwipeRightEnabled == true)
						{
							SwipeRight = true;
							TouchTimeStamp = SwipeTimeStampMax + 1;
						}
					}
					else
					{
						if (SwipeLeftEnabled == true)
						{
							SwipeLeft = true;
							TouchTimeStamp = SwipeTimeStampMax + 1;
						}
					}
				}
			}
		}
		#endregion


		#region In App Purchases

		#region Retreive prices from google store to display in game

		#region retreive prices from google store
		/// <summary>
		/// Clears the observer's product list, then requests data for the eight listed product ids
		/// (six uncut dice packs and two bargain packs) before starting the observer.
		/// </summary>
		internal void RetrieveProductDescription()//pull product retrival from the player initalize so that it happens only once, not once for each player
		{


			retrieveObserver.ResetCurrentListOfProducts();
			//this is left free to fill with other skus if you want the game to request more products

			List<string> skus = new List<string>();
			skus.Add(IdentifierUncutDice_Pack_Lvl1);
			skus.Add(IdentifierUncutDice_Pack_Lvl2);
			skus.Add(IdentifierUncutDice_Pack_Lvl3);
			skus.Add(IdentifierUncutDice_Pack_Lvl4);
			skus.Add(IdentifierUncutDice_Pack_Lvl5);
			skus.Add(IdentifierUncutDice_Pack_Lvl6);
            skus.Add(IdentifierMonsterBargain_01);
            skus.Add(IdentifierMonsterBargain_02);
            
			retrieveObserver.RequestProductData(skus);
			retrieveObserver.Start();
		}

		#endregion

		#region Android Observers

		#region send purchase request to google
		/// <summary>
		/// While PDelay is active no second purchase is sent. OnPurchaseComplete and
		/// OnPurchaseFailed stop PDelay again.
		/// </summary>
		internal void AttemptPurchase(TableEntryType IAP_Type, Player player)
		{
			if (PDelay.bActive == false)
			{
				player.iapusercontainer.AttemptPurchase(IAP_Type);
				PDelay.StartPurchaseMessage();
			}
		}

		#endregion

		#region recieve successful purchases from google
		/// <summary>
		/// what happens when you buy a success
		/// </summary>
		/// <param name="Identifier"></param>
		/// <param name="localplayer"></param>
		/// <param name="AldezoServerConfirmedThisPurchase">This should be true once the cloud server confirms your purchase was valid,
		/// 														  false when google returns a successful purchase without confirmation from the server
		/// 														  For each iap purchase type we can do different logic on measures that everyone received
		/// 														  in this IAP regardless of if the server knows about it or not
		/// 														  An example would be, we can give non-consumable items
		/// 														  regardless of if the server knows rather than consumable items that we do not have permission to give</param>
		internal void PurchaseCompleteSuccess(string Identifier, Player localplayer, bool AldezoServerConfirmedThisPurchase = true, bool IsSandBox = false)
		{
			// The thirty-percent sale multiplies only the six uncut dice packs by 1.4, and Ceiling
			// rounds any fraction up. For example, a base of 7 gives 9.8, which becomes 10. The
			// bargain packs use SaleManager.CheckSaleActive and fixed bonuses instead.
			float mod = 1;
			if (TableDisplay.SaleActiveThirtyPercent)
			{
				mod = 1.4f;
			}

			// Runs for every identifier before the switch. An identifier that matches no case
			// records this stat and sets the cloud save flag but grants nothing.
			localplayer.stats.MadeIAP();
			int HowMuchgoldwasBought = 0;
			switch (Identifier)
			{
				case IdentifierUncutDice_Pack_Lvl1:
					HowMuchgoldwasBought = (int)System.Math.Ceiling((double)(GameBalancing_UncutDiceToGold.UnctDiceIAPLvl1 * mod));
					UncutDice.AddUncutDice(HowMuchgoldwasBought, localplayer);
					Player.Stat_UncutDicePurchasedWithIAP += HowMuchgoldwasBought;
					Player.stat_total_spent_in_usd += IdentifierUncutDice_Pack_hardcoded_price1;
					PixelDice.Metrics.economy_transactions.EconomyPurchaseRealMoneyCost = IdentifierUncutDice_Pack_hardcoded_price1;
					SollenexApple.mInstance.SubmitNumOfUncutDice("t02_hard", 1);
					Metrics.iap_Transactions.Set_iap_Transactions(Identifier, HowMuchgoldwasBought, localplayer, AldezoServerConfirmedThisPurchase, IsSandBox);
					break;
				case IdentifierUncutDice_Pack_Lvl2:
					HowMuchgoldwasBought = (int)System.Math.Ceiling((double)(GameBalancing_UncutDiceToGold.UnctDiceIAPLvl2 * mod));
					UncutDice.AddUncutDice(HowMuchgoldwasBought, localplayer);
					Player.Stat_UncutDicePurchasedWithIAP += HowMuchgoldwasBought;
					Player.stat_total_spent_in_usd += 4.99f;
					PixelDice.Metrics.economy_transactions.EconomyPurchaseRealMoneyCost = 4.99f;
					SollenexApple.mInstance.SubmitNumOfUncutDice("t05_hard", 1);
					Metrics.iap_Transactions.Set_iap_Transactions(Identifier, HowMuchgoldwasBought, localplayer, AldezoServerConfirmedThisPurchase, IsSandBox);
					break;
				case IdentifierUncutDice_Pack_Lvl3:
					HowMuchgoldwasBought = (int)System.Math.Ceiling((double)(GameBalancing_UncutDiceToGold.UnctDiceIAPLvl3 * mod));
					UncutDice.AddUncutDice(HowMuchgoldwasBought, localplayer);
					Player.Stat_UncutDicePurchasedWithIAP += HowMuchgoldwasBought;
					Player.stat_total_spent_in_usd += IdentifierUncutDice_Pack_hardcoded_price3;
					PixelDice.Metrics.economy_transactions.EconomyPurchaseRealMoneyCost = IdentifierUncutDice_Pack_hardcoded_price3;
					SollenexApple.mInstance.SubmitNumOfUncutDice("t10_hard", 1);
					Metrics.iap_Transactions.Set_iap_Transactions(Identifier, HowMuchgoldwasBought, localplayer, AldezoServerConfirmedThisPurchase, IsSandBox);
					break;
				case IdentifierUncutDice_Pack_Lvl4:
					HowMuchgoldwasBought = (int)System.Math.Ceiling((double)(GameBalancing_UncutDiceToGold.UnctDiceIAPLvl4 * mod));
					UncutDice.AddUncutDice(HowMuchgoldwasBought, localplayer);
					Player.Stat_UncutDicePurchasedWithIAP += HowMuchgoldwasBought;
					Player.stat_total_spent_in_usd += IdentifierUncutDice_Pack_hardcoded_price4;
					PixelDice.Metrics.economy_transactions.EconomyPurchaseRealMoneyCost = IdentifierUncutDice_Pack_hardcoded_price4;
					SollenexApple.mInstance.SubmitNumOfUncutDice("t20_hard", 1);
					Metrics.iap_Transactions.Set_iap_Transactions(Identifier, HowMuchgoldwasBought, localplayer, AldezoServerConfirmedThisPurchase, IsSandBox);
					break;
				case IdentifierUncutDice_Pack_Lvl5:
					HowMuchgoldwasBought = (int)System.Math.Ceiling((double)(GameBalancing_UncutDiceToGold.UnctDiceIAPLvl5 * mod));
					UncutDice.AddUncutDice(HowMuchgoldwasBought, localplayer);
					Player.Stat_UncutDicePurchasedWithIAP += HowMuchgoldwasBought;
					Player.stat_total_spent_in_usd += IdentifierUncutDice_Pack_hardcoded_price5;
					PixelDice.Metrics.economy_transactions.EconomyPurchaseRealMoneyCost = IdentifierUncutDice_Pack_hardcoded_price5;
					SollenexApple.mInstance.SubmitNumOfUncutDice("t50_hard", 1);
					Metrics.iap_Transactions.Set_iap_Transactions(Identifier,HowMuchgoldwasBought, localplayer, AldezoServerConfirmedThisPurchase, IsSandBox);
					break;
				case IdentifierUncutDice_Pack_Lvl6:
					HowMuchgoldwasBought = (int)System.Math.Ceiling((double)(GameBalancing_UncutDiceToGold.UnctDiceIAPLvl6 * mod));
					UncutDice.AddUncutDice(HowMuchgoldwasBought, localplayer);
					Player.Stat_UncutDicePurchasedWithIAP += HowMuchgoldwasBought;
					Player.stat_total_spent_in_usd += IdentifierUncutDice_Pack_hardcoded_price6;
					PixelDice.Metrics.economy_transactions.EconomyPurchaseRealMoneyCost = IdentifierUncutDice_Pack_hardcoded_price6;
					SollenexApple.mInstance.SubmitNumOfUncutDice("t60_hard", 1);
					Metrics.iap_Transactions.Set_iap_Transactions(Identifier, HowMuchgoldwasBought, localplayer, AldezoServerConfirmedThisPurchase, IsSandBox);
					break;
                // The first bargain pack sets PlayerHasPurchasedFirstTimeBuyerPack to 1 and grants
                // phoenix ups, coins, ultra-rare shards, a stamina reset and uncut dice. During a
                // sale it adds 7 extra dice.
                case IdentifierMonsterBargain_01:
                    Player.PlayerHasPurchasedFirstTimeBuyerPack = 1;

					Player.ShopItems_PhoenixUpItemsStored += GameBalancing_UncutDiceToGold.MonsterBargain01_PhoenixUps;

					localplayer.AddOrRemoveCoins(GameBalancing_UncutDiceToGold.MonsterBargain01_coins);

					localplayer.DiceShardInventory.AddByDiceShardType(DiceShardType.Ultra_Rare, GameBalancing_UncutDiceToGold.MonsterBargain01_Ultra);

					Player.stat_total_spent_in_usd += 4.99f;
                    PixelDice.Metrics.economy_transactions.EconomyPurchaseRealMoneyCost = 4.99f;

					// Called with true and then with false.
					StaminaManager.ForceResetStamina(true, localplayer);
					StaminaManager.ForceResetStamina(false, localplayer);

					if (PixelDice.SaleSystem.SaleManager.CheckSaleActive(localplayer))
					{
						Player.Stat_UncutDicePurchasedWithIAP += (GameBalancing_UncutDiceToGold.MonsterBargain01_UncutDice + 7); //bonus 50% uncut dice
						UncutDice.AddUncutDice(GameBalancing_UncutDiceToGold.MonsterBargain01_UncutDice + 7, localplayer);
					}
					else
					{
						Player.Stat_UncutDicePurchasedWithIAP += GameBalancing_UncutDiceToGold.MonsterBargain01_UncutDice;
						UncutDice.AddUncutDice(GameBalancing_UncutDiceToGold.MonsterBargain01_UncutDice, localplayer);
					}
					SollenexApple.mInstance.SubmitNumOfUncutDice("t05_nbp", 1);
					// The transaction metric receives the base uncut dice amount, without the sale
					// bonus.
					Metrics.iap_Transactions.Set_iap_Transactions(Identifier, GameBalancing_UncutDiceToGold.MonsterBargain01_UncutDice, localplayer, AldezoServerConfirmedThisPurchase, IsSandBox);

                    break;
                case IdentifierMonsterBargain_02:
                    // The second bargain pack sets the value to 2 and adds building pieces on top
                    // of the first pack's rewards. Its sale bonus is 10 dice, and the metric again
                    // gets the base amount.
                    Player.PlayerHasPurchasedFirstTimeBuyerPack = 2;

                    Player.ShopItems_PhoenixUpItemsStored += GameBalancing_UncutDiceToGold.MonsterBargain02_PhoenixUps;

                    localplayer.AddOrRemoveCoins(GameBalancing_UncutDiceToGold.MonsterBargain02_coins);

					Player.NumberOfBuildingPiecesStored += GameBalancing_UncutDiceToGold.MonsterBargain02_buildingMeterials;

					localplayer.DiceShardInventory.AddByDiceShardType(DiceShardType.Ultra_Rare, GameBalancing_UncutDiceToGold.MonsterBargain02_Ultra);

					Player.stat_total_spent_in_usd += Identifier_MonsterBargain_02_price;
                    PixelDice.Metrics.economy_transactions.EconomyPurchaseRealMoneyCost = Identifier_MonsterBargain_02_price;

					StaminaManager.ForceResetStamina(true, localplayer);
					StaminaManager.ForceResetStamina(false, localplayer);

					if (PixelDice.SaleSystem.SaleManager.CheckSaleActive(localplayer))
					{
						Player.Stat_UncutDicePurchasedWithIAP += GameBalancing_UncutDiceToGold.MonsterBargain02_UncutDice + 10;
						UncutDice.AddUncutDice(GameBalancing_UncutDiceToGold.MonsterBargain02_UncutDice + 10, localplayer);
					}
					else
					{
						Player.Stat_UncutDicePurchasedWithIAP += GameBalancing_UncutDiceToGold.MonsterBargain02_UncutDice;
						UncutDice.AddUncutDice(GameBalancing_UncutDiceToGold.MonsterBargain02_UncutDice, localplayer);
					}					
					SollenexApple.mInstance.SubmitNumOfUncutDice("t07_nbp", 1);
					Metrics.iap_Transactions.Set_iap_Transactions(Identifier, GameBalancing_UncutDiceToGold.MonsterBargain02_UncutDice, localplayer, AldezoServerConfirmedThisPurchase, IsSandBox);

					break;
			}

			// Set after every call, whatever the identifier.
			CloudSaveReminder.CloudSaveReminder.CloudSaveReminderReadyToDeploy = true;
		}

		internal void PurchasesWereRestored()
		{
		}
		#endregion

		#region Handle Consumption
		void ProductConsumed(string sku)
		{
			// The extra log line appears only during a forced consume-all run. Otherwise the SKU
			// is only written to the console.
			if (purchaseObserver.ForceConsumeAll)
				Android.Util.Log.Info("EGG", "MASS CONSUME SUCCESS");
			System.Console.WriteLine("CONSUMED: " + sku);
		}

		void ProductErrorConsumed(int responseCode, string sku)
		{
			if (purchaseObserver.ForceConsumeAll)
				Android.Util.Log.Error("EGG", "MASS CONSUME FAIL");
			System.Console.WriteLine("CONSUMED: " + sku + "ERRORCODE: " + responseCode);
			if (responseCode == 5)	//RESULT_DEVELOPER_ERROR
			{
				// Collects SKUs whose consumption failed with this code. PurchasedDone is set
				// below for any error code.
				purchaseObserver.failed.Add(sku);
			}

			purchaseObserver.PurchasedDone = true;

			Android.Util.Log.Error("EGG", "CONSUMED: " + sku + "ERRORCODE: " + responseCode);
		}
		#endregion

		#region Responses from Google
		public void HandleProductResponse(bool isSucceded)
		{

		}

		void ProductErrorPurchased(int responseCode, string sku)
		{

		}
		#endregion

		#region External Calls
		public void ConsumeAllPurchases(Player player)
		{

		}

		public void AllProductConsumed(string sku)
		{
		}

		public void InitGPlayConnection()
		{

		}

		void Purchase(string identifier)
		{
			purchaseObserver.Purchase(identifier, localplayer);
		}

		/// <summary>
		/// Stops the waiting message as a success, grants the rewards, then flags the uncut dice
		/// viewer to reset its coin display. All three use the shared localplayer.
		/// </summary>
		public void OnPurchaseComplete(string identifier, bool restored, bool AldezoServerConfirmedThisPurchase = true, bool IsSandBoxPurchased=false)
		{
			PDelay.StopPurchaseMessage(true);
			PurchaseCompleteSuccess(identifier, localplayer, AldezoServerConfirmedThisPurchase,  IsSandBoxPurchased);
			IAP_GoldUncutDiceViewer.ForceResetCoinsAfterUncutDIcePurchase = true;
		}

		public void OnPurchaseFailed(string identifier)
		{
			PDelay.StopPurchaseMessage(false);
		}

		/// <summary>
		/// Starts the restore message after the request. OnRestoreComplete or OnRestoreFailed stops
		/// it with the matching result.
		/// </summary>
		public void RestorePurchases()
		{
			purchaseObserver.RestorePurchases();
			PDelay.StartRestoreMessage();
		}

		public void OnRestoreComplete()
		{
			PDelay.StopRestoreMessage(true);
		}

		public void OnRestoreFailed()
		{
			PDelay.StopRestoreMessage(false);
		}

		public void UpdateInAppPurchases(float DeltaTime)
		{
		}
		#endregion

		#endregion
		#endregion

		#endregion

		/// <summary>
		/// Called with the caller's EmptyInputs flag by reference. Setting it to false lets this
		/// frame's input through, while branches that leave it alone keep the caller's value. Each
		/// branch ends its tutorial step through DeactivateMenuTutorial once its game-state
		/// condition is met, and it strips taps outside the allowed region.
		/// </summary>
		public void UpdateMenuTutorialTownReveal(ref bool EmptyInputs, Player localplayer)
		{
			if (tutorialmode == ActiveTutorialMode.Menu_TownRevealGoBackToMap)
            {
                EmptyInputs = false;// still allow inputs

                // Keeps only taps with X at most 200 and Y from 500 to 600 in reference units. For
                // example, (150,550) is kept and (150,450) is cleared. Sentinel taps also fail the
                // Y test and are rewritten as a sentinel, which changes nothing.
                for (int i = 0; i < MultiTouchTapArray.Length; i++)
                {
                    if (MultiTouchTapArray[i].X > 200 || MultiTouchTapArray[i].Y < 500  || MultiTouchTapArray[i].Y > 600)
                    {
                        MultiTouchTapArray[i] = new Vector2(-10000, -10000);
                    }
                }
               
				DrawTutorialArrow = false;
				
				// Pushes the back-to-map button off-screen while this step is active.
				if (WorldMap.BackToMapButton.vLocation.X > 0 || WorldMap.BackToMapButton.ActiveTargetLocation.X > 0)
                {
					WorldMap.BackToMapButton.LerpOffScreen();
					WorldMap.BackToMapButton.vLocation = WorldMap.BackToMapButton.ActiveTargetLocation;
                }

				if (WorldMap.ViewingMapNotQuests == true)
                {
					DeactivateMenuTutorial();
                }

                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
            }
			else if (tutorialmode == ActiveTutorialMode.Menu_TownRevealClickToTown)
            {

				EmptyInputs = false;// still allow inputs

				for (int i = 0; i < MultiTouchTapArray.Length; i++)
				{
					if (MultiTouchTapArray[i].X > 200 || MultiTouchTapArray[i].Y < 500 || MultiTouchTapArray[i].Y > 600)
					{
						MultiTouchTapArray[i] = new Vector2(-10000, -10000);
					}
				}

				if (WorldMap.ViewingOverWorldTown == true)
				{
					DeactivateMenuTutorial();
				}

				tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_TownReveal_IntroduceTown ||
				tutorialmode == ActiveTutorialMode.Menu_TownReveal_IntroduceTown2)
            {
                // The intro steps close on a tap or the back button, but only after the paragraph
                // has finished. Release taps and drags are cleared every frame, so the map cannot
                // scroll during the text.
                if (tutorialbox.paragraph.ParagraphIsComplete == true)
                {
                    if (MultiTouchTapArray[0].X > 0)
                    {
                        DeactivateMenuTutorial();
                    }
					else if (localplayer.playerinput.BackbuttonPressed)
					{
						DeactivateMenuTutorial();
					}
				}
                ReleaseTapArray[0] = new Vector2(-1000, -1000);

                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
				WorldMapHorizontalLocationManager.HintActivated = true;
				DragActive = false;
				DragVectorThisFrame = Vector2.Zero;
            }
			else if (tutorialmode == ActiveTutorialMode.Menu_TownReveal_ExplainClickOnBuilding)
			{
				DragActive = false;
				DragVectorThisFrame = Vector2.Zero;

				EmptyInputs = false;// still allow inputs

				if (OverworldManager.overworldhintmanager.OverWorldHintManagerIsActive == true)
				{
					DeactivateMenuTutorial();
				}

				tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
			}

			else if (tutorialmode == ActiveTutorialMode.Menu_TownReveal_WaitForPlayerToClickRepair)
			{
				ReleaseTapArray[0] = new Vector2(-1000, -1000);

				// Input passes only once TutorialTimer is below -0.3. Before then EmptyInputs
				// keeps the caller's value.
				if (TutorialTimer < -.3f)
				{
					EmptyInputs = false;// still allow inputs
				}

				// This step ends when the overworld hint manager becomes inactive, the reverse of
				// the explain step above.
				if (OverworldManager.overworldhintmanager.OverWorldHintManagerIsActive == false)
				{
					DeactivateMenuTutorial();
				}
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_TownReveal_Repaired)
			{
				ReleaseTapArray[0] = new Vector2(-1000, -1000);

                if (tutorialbox.paragraph.ParagraphIsComplete == true)
                {
                    if (MultiTouchTapArray[0].X > 0)
                    {
                        DeactivateMenuTutorial();
                    }
					else if (localplayer.playerinput.BackbuttonPressed)
					{
						DeactivateMenuTutorial();
					}
				}

                tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, false, localplayer);
				DragActive = false;
				DragVectorThisFrame = Vector2.Zero;
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_TownReveal_WaitToReturnToMapView)
			{
				ReleaseTapArray[0] = new Vector2(-1000, -1000);

				EmptyInputs = false;// still allow inputs

				if (WorldMap.ViewingOverWorldTown == false)
				{
					DeactivateMenuTutorial();
				}

				tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
			}
			else if (tutorialmode == ActiveTutorialMode.Menu_TownReveal_WaitClickOnAreaName)
			{
				EmptyInputs = false;// still allow inputs

				for (int i = 0; i < MultiTouchTapArray.Length; i++)
				{
					// Only real taps are checked here. The allowed box is X at most 200 and Y from
					// 150 to 320.
					if (MultiTouchTapArray[i].X >= 0)
					{
						if (MultiTouchTapArray[i].X > 200 || MultiTouchTapArray[i].Y < 150 || MultiTouchTapArray[i].Y > 320)
						{
							MultiTouchTapArray[i] = new Vector2(-10000, -10000);
						}
					}
				}

				if (!WorldMap.ViewingMapNotQuests)	//player has clicked named
				{
					DeactivateMenuTutorial();
				}

				tutorialbox.CheckForTapToSkipText(MultiTouchTapArray, true, localplayer);
			}
		}
    }
}
