using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

using PixelDice.Metrics;

namespace PixelDice.PVP_Criticals
{
	/// <summary>
	/// Pop-up to buy a shuffle, paid with uncut dice or through the in-app purchase overlay; it
	/// stays active until its exit animation ends or the round state changes elsewhere.
	/// </summary>
	class SHufflePurchasePopUpButton
	{
		BasicInGameOverlay overlaybasics;
		BasicOverLayButtons shufllebuttons;
		MenuStatusBar_MiniStatusBar ministatusbar;
		UncutDice uncutdice;

		/// <summary>
		/// State restored when the pop-up closes; it must be set before the pop-up is activated.
		/// </summary>
		internal static GameRoundState originalgameroundstate;
		bool Exiting;

		// if the players shuffle the cards, and selectds an item whilst the cards are shuffling it'll crash, where they ldo tnit properly exit the restore cad positions at triggeered
		internal static bool CanncelScreenFromCancelledIAP;


		/// <summary>
		/// All update and draw work is skipped while false.
		/// </summary>
		public bool Active;

		bool WaitingForIAPToEnd;
		////////////////  CTOR ///////////
		public SHufflePurchasePopUpButton()
		{
			Active = false;
			WaitingForIAPToEnd = false;
		}


		/// <summary>
		/// Sets up the shuffle popup when player reaches the trophy state and selects 'shuffle' option
		/// </summary>
		public void SetUpShufflePopUp(Player localplayer)
		{
			// Setup is run again after an in-app purchase returns, so these flags are cleared
			// here.
			CanncelScreenFromCancelledIAP = false;
			WaitingForIAPToEnd = false;
			Exiting = false;

			Active = true;
			overlaybasics = new BasicInGameOverlay ();
			overlaybasics.ActivateInGameOverlay ();

			DoSHuffleButtons (localplayer);

			ministatusbar = new MenuStatusBar_MiniStatusBar ();
			ministatusbar.SetUpNewMiniStatusBar (true, false, false);


			// uncut dice
			uncutdice = new UncutDice ();
			uncutdice.SetUpUncutDice ();
			uncutdice.scale = 5 * Game1.ScreenRationReductionMultiplier.Y;
			uncutdice.vLocation = new Vector2 (512, 360);
		}




		// navigation menu buttons
		// style and set this here
		private void DoSHuffleButtons(Player localplayer)
		{
			// Count above cost minus one means the player holds at least the cost, the same test
			// used for buying and for the price text colour.
			shufllebuttons = new BasicOverLayButtons (localplayer, (localplayer.UncutDiceCount > GameBalancing_ItemCosts.PVP_ShuffleCostInUncutDice - 1));
		}











		// Updates the menu
		public void UpdateShufflePopUp(Vector2[] MultiTouchTapARray, float DeltaTime, Player localplayer, SpriteFont GameFont)
		{
			if (Active == true) {
				// update over lay (includes exit triggering)
				bool ActiveEndOverlaye = overlaybasics.UpdateIngameOverlay (DeltaTime);

				// update mini bar
				ministatusbar.UpdateMenuStatusBar (DeltaTime);

				// update uncut dice
				uncutdice.UpdateUncutDice (DeltaTime);

				// update buttons
				bool ExitInstruction = false;
				// Both flags are filled in by the buttons each frame.
				bool BuyInstruction = false;

				shufllebuttons.UpdateButtons (MultiTouchTapARray, DeltaTime, out ExitInstruction, out BuyInstruction, new Vector2(0, overlaybasics.VerticalLerper.Value));
			
				// process exit instruction
				if (ExitInstruction == true || CanncelScreenFromCancelledIAP == true) {
					// A cancelled in-app purchase closes the pop-up the same way as the exit
					// button.
					Exit ();
					Game1.PlaySpecificSoundEffect (SoundEffectType.MenuBtn_MicroCancel);
				
					// we can only get here if iaps here cancelled extremelty quickly
					if (CanncelScreenFromCancelledIAP == true) {
						// Cleared so that one cancel closes only this pop-up.
						CanncelScreenFromCancelledIAP = false;
					}
				}

				// when exiting, wait til end of screen animation to trigger exit condition
				if (Exiting == false) {
					// buy with uncut dice
					if (BuyInstruction == true && localplayer.UncutDiceCount > GameBalancing_ItemCosts.PVP_ShuffleCostInUncutDice - 1) {
					
						// uncut dice assitance button for buying a similar item quickly
						if (UncutDice.AttemptToUseUncutDice (GameBalancing_ItemCosts.PVP_ShuffleCostInUncutDice, localplayer) == true) {
							// begin the shuffle
							PVP_Critical_Manager.WaitingToPerformShuffle = true;

							// sound efx assets (can use any, as they're cancel sounds)
							Game1.PlaySpecificSoundEffect (SoundEffectType.MenuBtn_MicroCancel);

							// analytics
							economy_transactions.SetEconomyTransaction (economytransaction_type.spend_shufflelocks, LootType.UncutDice, GameBalancing_ItemCosts.PVP_ShuffleCostInUncutDice, localplayer);


						}
						// Runs even when the spend fails, so the pop-up closes either way.
						Exit ();				
					}
					// by the IAP instruction calling a method to set up opening the IAP
					else if (BuyInstruction == true) {

						// Not enough uncut dice, so the purchase overlay opens and this pop-up
						// slides off screen meanwhile.
						Game1.iapoverlay.ActivateIAP (localplayer, false, GameFont);
						overlaybasics.VerticalLerper.SetLerp (false, overlaybasics.OffScreenLocation, 0f, 3f);

						// if this menu closes by an IAP being exited through slection a purchase, we need to wait til the IAP are exited compltely running, lerp the off, then bring the buttons back
						//to the main menu (done in update
						WaitingForIAPToEnd = true;



						// sound efx asseets
						Game1.PlaySpecificSoundEffect (SoundEffectType.MenuBtn_MicroCancel);
					}

					// for when the Instruction set is called afte4r viewing the IAP, lerp the bars back on - this if statement needs to be started with a = if IAP is a resuklt of the pds wrestling menu button cancellation, an exceptional cadse called by an IAPcancel trigger
					if (WaitingForIAPToEnd == true && IAP_OverLayController.IAPViewerActive == false) {
						// activates the shuffle overley and makes buttons fully visible
						SetUpShufflePopUp (localplayer);
						// Skips the fade in, so the buttons are fully visible as soon as the
						// pop-up comes back.
						overlaybasics.Alphalerper.Value = overlaybasics.Alphalerper.TargetValue;

						// Cleared after setup, which also clears it, so the rebuild only happens
						// once.
						WaitingForIAPToEnd = false;
					}
				}

				// when exiting, manage the end of animations
				else {
					// once exit ducalities are complete, recycle to game state
					if (ActiveEndOverlaye == true) {
						// Waits for the overlay's closing animation before handing control back.
						Game1.gameroundstate = originalgameroundstate;
						Active = false;
					}

				}
			}
		}





		// sets this menu to exit
		private void Exit()
		{
			overlaybasics.DeactivateinGameOverlay ();
			Exiting = true;
			ministatusbar.LerpOffScreen ();
		}








		// Draws the pop up
		public void DrawShufflePopUp(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HudSheet, Player localplayer)
		{
			if (Active == true) {
				overlaybasics.DrawInGameOverLay (pointspritebatch, SpriteSheet);

				// WRT IAP overlay so it goes off screen with this menu, when this menu is called by the exit button in the previous menu
				shufllebuttons.DrawBasicOverlayButtons (pointspritebatch, SpriteSheet, new Vector2(0, overlaybasics.VerticalLerper.Value), GameFont);

				ministatusbar.DrawMiniStatusBar (pointspritebatch, HudSheet, SpriteSheet, GameFont, localplayer);


				TextFunctions.DrawJustifiedText (SEngine.Localization.Localization.GetText(1843), 7.0f, new Vector2 (512, 120 + overlaybasics.VerticalLerper.Value), Color.Goldenrod, 1.0f, GameFont, pointspritebatch, true, true);
				TextFunctions.DrawJustifiedText (SEngine.Localization.Localization.GetText(1844), 4.0f, new Vector2 (512, 180 + overlaybasics.VerticalLerper.Value), Color.Goldenrod, 1.0f, GameFont, pointspritebatch, true, true);
				TextFunctions.DrawJustifiedText (SEngine.Localization.Localization.GetText(1845), 4.0f, new Vector2 (512, 230 + overlaybasics.VerticalLerper.Value), Color.Goldenrod, 1.0f, GameFont, pointspritebatch, true, true);


				// DRAW IN HOW MANY UNCUT DICE ARE CURRENTLY OWNED BY PLAYER

				// bask to default colour if buyinge barred thr
				if (localplayer.UncutDiceCount > GameBalancing_ItemCosts.PVP_ShuffleCostInUncutDice - 1) {
					TextFunctions.DrawJustifiedText (SEngine.Localization.Localization.GetText(1846) + GameBalancing_ItemCosts.PVP_ShuffleCostInUncutDice + SEngine.Localization.Localization.GetText(1848), 5, new Vector2 (512, 500 + overlaybasics.VerticalLerper.Value), Color.Goldenrod, 1f * CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, true, true);
				} else {
					TextFunctions.DrawJustifiedText (SEngine.Localization.Localization.GetText(1847) + GameBalancing_ItemCosts.PVP_ShuffleCostInUncutDice + SEngine.Localization.Localization.GetText(1848), 5, new Vector2 (512, 500 + overlaybasics.VerticalLerper.Value), new Color (0.9f, 0.2f, 0.2f), 1f * CharacterSelect.FastFlashingLessExtreme.fRed, GameFont, pointspritebatch, true, true);
				}




				uncutdice.DrawUncutDice (pointspritebatch, new Vector2(0, overlaybasics.VerticalLerper.Value), SpriteSheet, false);




				// if the game round state is modified this instance should die (to trap out of scenarios where the player goies to acocntts whilst this popup is active)

				if (Game1.gameroundstate != GameRoundState.ActivateShuffle_PurchaseSetUp && Game1.gameroundstate != GameRoundState.ActivateShuffle_Purchase) {
					Active = false;
				}





			}	
		}
	}





}
