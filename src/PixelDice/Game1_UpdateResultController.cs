using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

using SpringIAP;

namespace PixelDice
{
	public partial class Game1 : Microsoft.Xna.Framework.Game
	{

		/// <summary>
		/// Runs once per frame while the results screen is showing. The results controller always
		/// updates first; leaving the screen is only allowed once no fade is running and more than
		/// one second has passed.
		/// </summary>
		public void UpdateResults()
		{
         

			resultsscreencontroller.UpdateResultsController(DeltaTime, localplayer.heroes[SelectedLocalPlayerID], MultiTouchTapArray,scrollingbackgroundformenu, localplayer);

            if(screenfade.FadeActive==false)
			{
				MenuTimer+=DeltaTime;


				// The one-second wait keeps a tap that was still held from the battle from
				// skipping the results straight away.
				if (MenuTimer > 1.0f && ResultsScreenController.canskip)
				{
		
					// Coming from the chance screen, any live tap sends the player back to the
					// menu and nothing is saved. Later steps such as stamina and reveals are
					// skipped because of the return below.
					if (FromChanceScreen)
					{
						for (int x = 0; x < MultiTouchTapArray.Length; x++)
						{
							// Slots with X below zero hold no tap. A used slot is set to -10000 so
							// a later pass in this frame or the next one does not read it again.
							if (MultiTouchTapArray[x].X >= 0)
							{
								MultiTouchTapArray[x] = new Vector2(-10000, -10000);
								screenfade.BeginFade(true);
								ResetDiceRollingHUDForMenu();
								SetetAllAlphaValuesPerMonster();
                                nextgamestate=GameState.Menu;

                                //Reset Wiki to Captured Page state if already collected, or start page if uncollected
                                if (localplayer.MonstersSeenOrCaptured[CurrentlySelectedMonsterIDFromMonsterPedia] > 0)
                                {
                                    SetMonsterPediaPageButtons(true, false, false);
                                    
                                }
                                else
                                {

                                    // When the monster is not collected, this sets the same first
                                    // page as the collected branch and then switches to the second
                                    // set of page buttons. The order of the two calls matters.
                                    SetMonsterPediaPageButtons(true, false, false);
                                    SetMonsterPediaPageButtons(false, true, false);

                                }
							}
						}
						// Returns even when there was no tap, so the normal results exit below
						// never runs for the chance screen.
						return;
					}

					// In multiplayer results view the exit happens with no tap. It runs on the
					// first frame after the timer passes one second.
					if (ResultsScreenController.resultsscreenMode != ResultsScreenMode.MultiplayerResultsView)
                {
                    // Only slot 0 is checked, and it must be strictly greater than zero. A tap
                    // exactly at X = 0 does not count.
                    if (MultiTouchTapArray[0].X > 0 || localplayer.playerinput.BackbuttonPressed)
                    {
                        screenfade.BeginFade(true);
                        nextgamestate = GameState.MenuSetUp;

                        if (GameFlags.InNetherRealmLegendOfEvil) //If in LOE, return to Adventure hub instead
                        {
                            nextgamestate = GameState.ContentHUBSetUp;
                            MusicManager.playsong(SongTitle.IntroTrack, ref MusicMngr, true);
                        }

                        // The save runs before stamina reset, PVP setup and unlock checks. Changes
                        // those calls make to the player are not part of this save.
                        SaveLoad.SaveThisPlayer(localplayer, 0); //data thats been gathered through level up is syncched and saved. 
                        Shop_PurchasedItemsWaitingForTransfer.ResetItems(); //any items waiting to be transferred are

                        // For PVP, the next state depends only on LevelFailed: a loss goes to
                        // Hunting Grounds and a win goes to the wheel. This overrides the Legend
                        // of Evil choice set above.
                        if (PVP_Active)
                        {
                            StaminaManager.PVPHasBeenCompletedANdResultsExited_ResetBattleSTaminaForNewCount(localplayer);

                            //Reset PVP.

                            //generate new heroes for next round, unlike the basic reset. 									
                            PVP_GameManager.SetUpPVP(localplayer.heroes[SelectedLocalPlayerID], localplayer);

                            if (LevelFailed == true)//You lose, go back to Huntign Grounds & clear streak.
                            {
                                nextgamestate = GameState.HuntingGroundsSetUp;
                            }
                            else//You win, launch wheel
                            {
                                nextgamestate = GameState.WheelOfFortuneSetUp;
                            }

                            PVP_GameManager.NewHeroHasBeenSet = false;

                            HuntingGroundsManager.huntingGroundMode = HuntingGroundsMode.ModeSelectSetUp;
                            HuntingGroundsManager.NextHuntingGroundsMode = HuntingGroundsMode.ModeSelectSetUp;
                        }
                        else //These bits arent needed in PVP
                        {
                            // Between this check and the one below, every non-PVP exit calls the
                            // stamina reset exactly once, whether the level was won, lost or
                            // played in Risky Tower.
                            if (LevelFailed == false || RiskyTowerActive == true)//Get rid of stamina if you succeed, or if you lose and thhis is risky tower
                            {
                                StaminaManager.LevelHasBeenCompletedANdResultsExited_ResetBattleSTaminaForNewCount(localplayer.heroes[SelectedLocalPlayerID], localplayer);
                            }

                            if (LevelFailed == true && RiskyTowerActive == false)
                            {
                                StaminaManager.LevelHasBeenCompletedANdResultsExited_ResetBattleSTaminaForNewCount(localplayer.heroes[SelectedLocalPlayerID], localplayer);
                            }
                        }
                        //Check what mode you are in. 
                        worldmap.CheckNewUnlockedArea_FromResults(localplayer, this, partyportraits);

						// A PVP win goes straight to the wheel, and no monster or hero reveal is
						// checked.
						if (nextgamestate != GameState.WheelOfFortuneSetUp)
						{

							// The reveal screen is told where to go afterwards before
							// nextgamestate is replaced, so the planned destination is not lost.
							Pokemans_revealScreen.RevalScreenController.nextgamestatetogto = nextgamestate;
							// CheckForPokemansScreen moves XPLevelBeforeResults forward, so
							// calling it a second time in this frame finds no new levels.
							if (CheckForPokemansScreen() == true)
							{
								
								nextgamestate = GameState.MonsterRevealedSetUp;
							}
							else
							
								if (Pokemans_revealScreen.NewHeroRevealed.CheckForNewHeroUnlocked(localplayer) == true)
								{
									Pokemans_revealScreen.RevalScreenController.nextgamestatetogto = nextgamestate;
									nextgamestate = GameState.HeroRevaledSetUp;

								}
								else
								{
									// Risky Tower rewards come last, only when no monster or hero
									// reveal is due.
									if (RiskyTowerActive == true)
									{
										nextgamestate = GameState.RiskyTowerRewardScreenSetUp;
									}

								}

						}



                    } //Back pressed/tap
                }

                else//This checks if we're in multiplayer for if we need to do things differently. 
                {
                    // The multiplayer exit repeats the single-player steps above without waiting
                    // for input. Keep the two copies in step when changing either one.
                    screenfade.BeginFade(true);
                    nextgamestate = GameState.MenuSetUp;

                    SaveLoad.SaveThisPlayer(localplayer, 0);//data thats been gathered through level up is synched and saved. 
                    Shop_PurchasedItemsWaitingForTransfer.ResetItems(); //any items waiting to be transferred are

                    if (PVP_Active)
                    {
                        StaminaManager.PVPHasBeenCompletedANdResultsExited_ResetBattleSTaminaForNewCount(localplayer);

                        //Reset PVP.

                        //generate new heroes for next round, unlike the basic reset. 									
                        PVP_GameManager.SetUpPVP(localplayer.heroes[SelectedLocalPlayerID], localplayer);

                        if (LevelFailed == true)//You lose, go back to Huntign Grounds & clear streak.
                        {
                            nextgamestate = GameState.HuntingGroundsSetUp;
                        }
                        else//You win, launch wheel
                        {
                            nextgamestate = GameState.WheelOfFortuneSetUp;
                        }

                        PVP_GameManager.NewHeroHasBeenSet = false;

                        HuntingGroundsManager.huntingGroundMode = HuntingGroundsMode.ModeSelectSetUp;
                        HuntingGroundsManager.NextHuntingGroundsMode = HuntingGroundsMode.ModeSelectSetUp;
                    }
                    else//in multiplayer team battle, this is the non pvp version. 
                    {
                        if (LevelFailed == false || RiskyTowerActive == true)//Get rid of stamina if you succeed, or if you lose and thhis is risky tower
                        {
                            StaminaManager.LevelHasBeenCompletedANdResultsExited_ResetBattleSTaminaForNewCount(localplayer.heroes[SelectedLocalPlayerID], localplayer);
                        }

                        if (LevelFailed == true && RiskyTowerActive == false)
                        {
                            StaminaManager.LevelHasBeenCompletedANdResultsExited_ResetBattleSTaminaForNewCount(localplayer.heroes[SelectedLocalPlayerID], localplayer);
                        }
                    }
                    //Check what mode you are in. 
                    worldmap.CheckNewUnlockedArea_FromResults(localplayer, this, partyportraits);

                    if (nextgamestate != GameState.WheelOfFortuneSetUp)
                    {
                        Pokemans_revealScreen.RevalScreenController.nextgamestatetogto = nextgamestate;
                        if (CheckForPokemansScreen() == true)
                        {
                            nextgamestate = GameState.MonsterRevealedSetUp;

                        }
                        else
                            if (Pokemans_revealScreen.NewHeroRevealed.CheckForNewHeroUnlocked(localplayer) == true)
                        {
                            Pokemans_revealScreen.RevalScreenController.nextgamestatetogto = nextgamestate;
                            nextgamestate = GameState.HeroRevaledSetUp;


                        }
                        else
                        {
                            if (RiskyTowerActive == true)
                            {
                                nextgamestate = GameState.RiskyTowerRewardScreenSetUp;
                            }

                        }
                    }




                }//if in multiplayer, this is the multiplayer end condition, i.e. return to team match completed state. 

                }//Menu timer
			}//fade not active

		}//end update results function.

		/// <summary>
		/// Steps through each XP level gained in this battle and asks the reveal controller about
		/// each one. It returns true if any level revealed a monster. Example: going from level 3
		/// to 5 checks levels 4 and 5, and only level 4 is passed FirstPassDone = true.
		/// </summary>
		public bool CheckForPokemansScreen()
		{

			bool ReturnValue=false;
			bool FirstPassDone=true;
			// When the level has not gone up, the loop does not run and the method returns false.
			while (ResultsScreenController.XPLevelBeforeResults < localplayer.heroes[SelectedLocalPlayerID].battledata.CurrentXPLevel)
			{
				//Calculate which is the popiular monster per range. 
				ResultsScreenController.XPLevelBeforeResults++;
				if (Pokemans_revealScreen.RevalScreenController.CheckForNewMonster(ResultsScreenController.XPLevelBeforeResults, FirstPassDone) == true)
				{
					ReturnValue = true;
				
				}
				FirstPassDone = false;
			}


			return ReturnValue;

		}

		public void DrawResults()
		{
            ////////////////////////////Draw Background


     
            scrollingbackgroundformenu.DrawScrollingBackGround(spriteBatch,  AssetContainer.SpriteSheet);

            ////////////////////////////////

            //NEW FORMAT.
            Color ColourToUseForNumbers = Color.Gray;

			// The same font is passed for both font parameters.
			resultsscreencontroller.DrawResultsController(AssetContainer.pointspritebatch, HUDSheet, AssetContainer.SpriteSheet, localplayer.heroes[SelectedLocalPlayerID], GameFont, GameFont, localplayer);

	



		}


		public void SetUpGameCenter()
		{
	
		}

		static void SignInSuccessful()
		{
	
		}

    public void DisplayGameCenterAchievements()
    {
    }

/// <summary>
/// To improve achievements
/// </summary>
		void CheckLevelsCompleteAchievements()
		{
		}///end sub


		public static void SaveScoreToIosGameCenter(Player player)
		{
			// The score is submitted only when the player is signed in. Otherwise nothing is sent.
			if (GameCenter.IsAuthenticated(player))
			{
				// Submits the static highest attack value, not a value stored on this player.
				GameCenter.SubmitScore("com.example.dicegame.highestvaluerolled", Player.Stat_HighestAttackValue, 0, player);
			}


		}

		public static void ShowAchievements(Player player)
		{

			if (GameCenter.IsAuthenticated(player))
			{
				GameCenter.ShowAchievements(player);
			}

		}

public static void ShowLeaderboard(Player player)
		{
			if (GameCenter.IsAuthenticated(player))
			{
				// Any exception from showing the leaderboard is written to the console and not
				// passed on.
				try
				{

					GameCenter.ShowLeaderboard("com.example.dicegame.highestvaluerolled", 0, player);                 //0 for different tab. 

				}
				catch (Exception e)
				{
					System.Console.WriteLine("-----UNABLE TO SHOW LEADERBOARD-----");
					System.Console.WriteLine("Error message: " + e.Message);
				}
			}
		}




	}
}
