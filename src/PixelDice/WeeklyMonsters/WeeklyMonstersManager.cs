/*
 * Runs the weekly monsters screen for the selected hero. With no free pet slot it shows only a
 * message and the back button; otherwise it waits for the countdown timer to report the server,
 * shows a time-out overlay after four seconds of waiting, then offers a go-hunting button, a
 * monster grid and a hunt start. Each stage retargets EntireScreenLerper (-1024 for the grid,
 * -2048 for the hunt) and tells the portraits to move. UpdateWeeklyMonsterManager returns true on
 * the frame the back button starts the exit.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using PixelDice.MonsterHunter;
using PixelDice.PVP_Mode;
using SEngine;
namespace PixelDice.WeeklyMonsters
{
	internal class WeeklyMonstersManager
	{
		private BackOKButton backbutton;
		private bool Exiting;
		private LerpHandler_Float ButtonLerper;
		private CountDownTimer countdowntimer;
		private MainDisplayManager mainisplaymanager;
		private GoHuntingScreen gohuntingscreenbutton;
		private LerpHandler_Float ServerConnectedLerper;
		private LerpHandler_Float EntireScreenLerper;
		/// <summary>
		/// Fixed in the constructor: true if any unlocked slot is empty, and it picks which branch
		/// update and draw take.
		/// </summary>
		public bool HasFreeSlots;
		private MonsterHunterSubScreenTextBoxManager textcontroller;
		private NoSlotsScreen noslotsscreen;
		private TimeOutOverlay timeoutoverlay;
		/// <summary>
		/// Counts only while WaitingForServer is true; once it passes TimeOutThreshold (4 seconds)
		/// the overlay is both updated and drawn.
		/// </summary>
		private float TimeOutTimer;
		private float TimeOutThreshold;
		private Portraits portraits;
		private bool WaitingForServer;
		public WeeklyMonstersManager(Player localplayer, SpriteFont GameFont, int SelectedLocalPlayerID)
		{
			this.portraits = new Portraits(localplayer.heroes[SelectedLocalPlayerID]);
			this.TimeOutTimer = 0f;
			this.TimeOutThreshold = 4f;
			this.WaitingForServer = true;
			this.timeoutoverlay = new TimeOutOverlay(localplayer);
			this.EntireScreenLerper = new LerpHandler_Float();
			this.mainisplaymanager = new MainDisplayManager(GameFont);
			this.countdowntimer = new CountDownTimer();
			this.ButtonLerper = new LerpHandler_Float();
			this.ButtonLerper.SetLerp(true, 0f, -1024f, 3f);
			this.Exiting = false;
			this.backbutton = new BackOKButton(localplayer);
			this.backbutton.Back_OKButton.SetButtonType(true);
			this.ServerConnectedLerper = new LerpHandler_Float();
			this.HasFreeSlots = false;
			// Only indices below unlocked backup slots plus premium slots count: with 2 unlocked
			// and 1 premium, slots 0 to 2 are checked, and an empty slot 3 is ignored.
			for (int i = 0; i < localplayer.heroes[SelectedLocalPlayerID].PetMonsters.Length; i++)
			{
				if (i < localplayer.heroes[SelectedLocalPlayerID].NumberOfBackUpMonsterSlotsUnlocked + localplayer.heroes[SelectedLocalPlayerID].PremiumMonsterSlotsPurchased && localplayer.heroes[SelectedLocalPlayerID].PetMonsters[i].MonsterID == -1)
				{
					this.HasFreeSlots = true;
				}
			}
			this.textcontroller = new MonsterHunterSubScreenTextBoxManager(this.HasFreeSlots, GameFont, false);
			if (!this.HasFreeSlots)
			{
				this.noslotsscreen = new NoSlotsScreen(localplayer);
			}
		}
		public bool UpdateWeeklyMonsterManager(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, SpriteFont GameFont, Vector2[] MultiTouchTouchLocations, int SelectedLocalPlayerID)
		{
			this.portraits.UpdatePortraits(DeltaTime);
			bool result = false;
			this.ButtonLerper.UpdateLerpHandler(DeltaTime);
			bool backTapped;
			if (!this.HasFreeSlots)
			{
				// In this branch the countdown never runs, so WaitingForServer stays true but
				// TimeOutTimer stays 0 and the overlay never shows.
				this.textcontroller.UpdateMonsterTextBox(DeltaTime, MultiTouchTapArray, localplayer);
			}
			else
			{
				bool serverLoaded = false;
				this.EntireScreenLerper.UpdateLerpHandler(DeltaTime);
				this.ServerConnectedLerper.UpdateLerpHandler(DeltaTime);
				// serverLoaded is written through the out parameter; it starts false each frame,
				// so only the timer can raise it.
				this.countdowntimer.UpdateCountDownTimer(DeltaTime, out serverLoaded, localplayer);
				if (this.WaitingForServer)
				{
					this.TimeOutTimer += DeltaTime;
					if (this.TimeOutTimer > this.TimeOutThreshold)
					{
						this.timeoutoverlay.UpdateTimeOutOverLay(DeltaTime, true, MultiTouchTapArray, true);
					}
				}
				// serverLoaded comes from the countdown and marks the server arriving. It builds a new
				// GoHuntingScreen, so it should only be set once.
				if (serverLoaded)
				{
					this.WaitingForServer = false;
					this.portraits.ConnectionMade();
					this.mainisplaymanager.ServerLoaded(GameFont);
					this.gohuntingscreenbutton = new GoHuntingScreen(localplayer);
					this.ServerConnectedLerper.SetLerp(true, 0f, 1024f, 3f);
				}
				// Null until the server has loaded, so before then the button is neither updated
				// nor drawn.
				if (this.gohuntingscreenbutton != null)
				{
					bool goHuntingTapped = this.gohuntingscreenbutton.UpdateGoHuntingScreen(MultiTouchTapArray, DeltaTime, this.EntireScreenLerper.Value);
					if (goHuntingTapped)
					{
						// Slides the whole screen to -1024 to reveal the monster grid, which is
						// activated in the same step.
						this.EntireScreenLerper.SetLerp(false, -1024f, 0f, 3f);
						this.mainisplaymanager.ActivateMonsyerGriView(GameFont, localplayer, SelectedLocalPlayerID);
						this.portraits.GoHuntStage1();
					}
				}
				bool beginHunt;
				bool showingReveal;
				// One call returns three signals: the grid's exit tap, plus beginHunt and
				// showingReveal through out parameters, each handled below.
				bool gridExitTapped = this.mainisplaymanager.UpdateMainDisplayManager(DeltaTime, MultiTouchTapArray, localplayer, GameFont, this.EntireScreenLerper.Value, MultiTouchTouchLocations, SelectedLocalPlayerID, out beginHunt, out showingReveal);
				if (beginHunt)
				{
					this.countdowntimer.BegineHunt();
					Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Confirm);
				}
				if (showingReveal)
				{
					this.countdowntimer.BringBack();
				}
				if (gridExitTapped)
				{
					// Grid exit returns the screen offset to 0 and replays ConnectionMade, so the
					// portraits move as they did when the server first connected.
					this.EntireScreenLerper.SetLerp(false, 0f, 0f, 3f);
					Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
					this.portraits.ConnectionMade();
				}
				// Placed after the gridExitTapped block, so if both are set in the same frame the hunt
				// slide to -2048 takes precedence.
				if (beginHunt)
				{
					this.portraits.GoHunt();
					this.EntireScreenLerper.SetLerp(false, -2048f, 0f, 3f);
				}
			}
			// The back button is updated every frame in both branches. The exit starts only when
			// not already exiting and ButtonLerper sits at exactly 0, so taps during the slide-in
			// or after the exit has started are ignored.
			backTapped = this.backbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);
			if (backTapped && !this.Exiting && this.ButtonLerper.Value == 0f)
			{
				this.Exit();
				Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
				result = true;
			}
			return result;
		}
		/// <summary>
		/// Starts the outgoing slides for the portraits, the buttons and the go-hunting button, and
		/// sets Exiting so later back taps cannot start it again.
		/// </summary>
		private void Exit()
		{
			this.portraits.Exit();
			this.ButtonLerper.SetLerp(false, -1024f, 0f, 3f);
			this.ServerConnectedLerper.SetLerp(false, 1024f, 0f, 3f);
			this.Exiting = true;
		}
		public void DrawWeeklyMonsterManager(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet, Player localplayer, int SelectedLocalPlayerID, Texture2D DungeonTiles)
		{
			this.portraits.DrawPortraits(pointspritebatchtoplayer, SpriteSheet);
			Vector2 screenOffset = new Vector2(this.EntireScreenLerper.Value, 0f);
			if (!this.HasFreeSlots)
			{
				// The no-slot text box is offset by the negated ButtonLerper value, so it moves
				// opposite to the buttons.
				this.textcontroller.DrawMonsterTextBox(GameFont, pointspritebatchtoplayer, HUDSheet, -this.ButtonLerper.Value);
			}
			else
			{
				if (this.gohuntingscreenbutton != null)
				{
					// The go-hunting button adds its own ServerConnectedLerper value to the
					// whole-screen offset, so it slides in on connection and also moves with each
					// stage.
					this.gohuntingscreenbutton.DrawGoHuntingScreen(pointspritebatchtoplayer, SpriteSheet, GameFont, this.ServerConnectedLerper.Value + screenOffset.X);
				}
				// ButtonLerper moves the main display and countdown vertically but the back button
				// horizontally; the countdown gets no screen offset, so it stays in place during
				// the stage slides.
				this.mainisplaymanager.DrawMainDisplayManager(pointspritebatchtoplayer, GameFont, HUDSheet, new Vector2(0f, this.ButtonLerper.Value) + screenOffset, SpriteSheet, localplayer, SelectedLocalPlayerID, DungeonTiles);
				this.countdowntimer.DrawCountDownTimer(pointspritebatchtoplayer, GameFont, new Vector2(0f, this.ButtonLerper.Value));
			}
			// Same condition as in the update, so the overlay is drawn only while it is also being
			// updated.
			if (this.WaitingForServer && this.TimeOutTimer > this.TimeOutThreshold)
			{
				this.timeoutoverlay.DrawTimeOutOverLay(pointspritebatchtoplayer, GameFont, SpriteSheet);
			}
			this.backbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(this.ButtonLerper.Value, 0f) + screenOffset);
		}
	}
}
