using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

using PixelDice.ShopInterirors.CinemaUI;

namespace PixelDice.ShopInterirors
{
	/// <summary>
	/// While the movie player wait screen is up, only that screen is updated and drawn.
	/// </summary>
	class CinemaInfoManager
	{
		ShopTextBox shopinfobox;
		public BackOKButton okbutton;

		WatchMovieManager watchnommanager;

		//Determines the correct string to display
		string s;

		//This is the loading screen
		CinemaWaitingScreen cinemawaitscreen;

		public CinemaInfoManager(SpriteFont GameFont, Player localplayer)
		{
			//Set up the manager for the loading screen
			cinemawaitscreen = new CinemaWaitingScreen();
			

			watchnommanager = new WatchMovieManager(localplayer);

			 s = CinemaInfo.GetStringForTextBox(watchnommanager.CanWatchMovie);

			//Make this a back/OK button
			shopinfobox = new ShopTextBox(GameFont, s, false);
			okbutton = new BackOKButton(localplayer);
			okbutton.BackOKButtonForInteriors(localplayer);

			// This changes only s after the text box was built from it, so the box does not show
			// this text.
			if(AdState.movieState == MOVIE_STATE.MOVIE_ENDED_SUCCESSFUL)
			{
				s = SEngine.Localization.Localization.GetText(2656);
			}
		}

		public void SetForAfterNoMoreMovies(SpriteFont GameFont, Player localplayer)
		{
			s = CinemaInfo.GetStringForTextBox(false);

			//Make this a back/OK button
			shopinfobox = new ShopTextBox(GameFont, s, false);
			okbutton = new BackOKButton(localplayer);
			okbutton.BackOKButtonForInteriors(localplayer);

			//Reset the local chaec
			AdState.noMoreVideosForInfoManager = false;
		}

		//Change the info settings io movie state changed
		public void ChangeInfoSettings(SpriteFont GameFont)
		{
			s = CinemaInfo.GetStringForTextBox(watchnommanager.CanWatchMovie);

			shopinfobox = new ShopTextBox(GameFont, s, false);
		}






		//Returns true if this screen wants to eit
		public bool UpdateCinemaInfo(float DeltaTime, Vector2[] MultiTouchTapArray, bool Exiting, Player localplayer, SpriteFont GameFont, Game1 Game1Instance)
		{
			bool okbuttonPressed = false;

			//There is a single screen that runs in the background while the games are downloading, unavailabe, etc
			if (CinemaWaitingScreen.WaitingForMoviePlayer == true)
			{
				//Update the waiting screen
				cinemawaitscreen.UpdateCinemaWaitingScreen(DeltaTime);
			}
			else
			{
				if (AdState.adStateChanged)
				{
					//Reser the menu, erase data and return text from the screen to refresh to the new 
					AdState.adStateChanged = false;

					//First update the watch movie manager
					watchnommanager.ChangeAdSettings();
					// The view manager is rebuilt after ChangeAdSettings so it picks up the new
					// CanWatchMovie.
					watchnommanager.cinemaviewmanager = new mainCinemaViewManager(localplayer, watchnommanager.CanWatchMovie);

					//Change the menu
					ChangeInfoSettings(GameFont);
				}

				//Update the shop text box
				shopinfobox.UpdateShopTextBox(DeltaTime, MultiTouchTapArray, localplayer);

				//Update The OK Button
				//It should only be active if the waiting screen is reading
				if (watchnommanager.overallscreenlerper.Value == 0)
				{
					okbuttonPressed = okbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);

					if (localplayer.playerinput.BackbuttonPressed)
					{
						okbuttonPressed = true;
					}

					localplayer.playerinput.BackbuttonPressed = false;
				}

				//IF this screen is set up for exiting then just give everything full override
				if (Exiting)
				{
					okbuttonPressed = false;

					//I think this ok button it stopping the exit so I am moving it here
					watchnommanager.Exit();
				}



				//Watch child manager
				bool watchmoviecomplete = watchnommanager.UpdateWatchMovieManager(DeltaTime, MultiTouchTapArray, localplayer, GameFont, Game1Instance);
				if(watchmoviecomplete)
				{
					Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
					// A finished movie closes the screen as if OK were pressed, even while
					// exiting, since this comes after the Exiting reset.
					okbuttonPressed = true;
				}

				//Check if we need to reset the text box since we don't have enough time to reset the screen
				if(AdState.noMoreVideosForInfoManager)
				{
					SetForAfterNoMoreMovies(GameFont, localplayer);
				}
			}


			return okbuttonPressed;
		}

		//Draw the Main Info 
		public void DrawCinemaUIManager(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, float VerticalOffset, Texture2D HUDSheet, Texture2D SpriteSheet, bool Exiting)
		{
			//If the waiting screen is in the way then just the waiting screen
			if (CinemaWaitingScreen.WaitingForMoviePlayer == true)
			{
				cinemawaitscreen.DrawCinemaWaitingScreen(GameFont, SpriteSheet, pointspritebatchtoplayer);
				return;
			}

			//Shop text box
			if (AdState.movieState != MOVIE_STATE.MOVIE_ENDED_FAILED && AdState.movieState != MOVIE_STATE.MOVIE_ENDED_SUCCESSFUL && AdState.movieState != MOVIE_STATE.MOVIE_AFTER_WATCHING)
			{
				shopinfobox.DrawShopTextBox(pointspritebatchtoplayer, GameFont, new Vector2(watchnommanager.overallscreenlerper.Value, VerticalOffset), HUDSheet);

				//The OK Button
				okbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(VerticalOffset + watchnommanager.overallscreenlerper.Value, 0));
			}

			//This child function draws the side buttons, the side stars the, etc
			watchnommanager.DrawWatchMovieManager(pointspritebatchtoplayer, SpriteSheet, GameFont, HUDSheet, Exiting);
		}
	}
}
