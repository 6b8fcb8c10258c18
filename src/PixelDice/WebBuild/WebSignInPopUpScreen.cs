/*
 * Runs a full-screen sign-in prompt made of a scrolling background, a large character sprite
 * sliding in, a text box and two buttons. Each update advances the timers and lerps first. Taps on
 * Cancel or Sign In count only when the button lerper reads exactly 0, more than a second has
 * passed and no exit has begun. Cancel and a completed sign-in each start a fade and set the next
 * game state to MenuSetUp. Draw layers the background, then the character, the text box and the
 * buttons.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using PixelDice.ShopInterirors;
namespace PixelDice.WebBuild
{
	/// <summary>
	/// Full-screen sign-in prompt; leaving it returns to the menu set-up state.
	/// </summary>
	internal class WebSignInPopUpScreen
	{
		public ShopTextBox shopinfobox;
		private FramedButton SignOnButton;
		private FramedButton CancelButton;
		/// <summary>
		/// Never given a target in this class; its value offsets both buttons vertically and must
		/// be exactly 0 before taps count.
		/// </summary>
		private LerpHandler_Float lerper;
		/// <summary>
		/// Shifts the character sprite horizontally, sliding in from 1024 to the left.
		/// </summary>
		private LerpHandler_Float SolleviaLerper;
		/// <summary>
		/// Counts up from construction and is never reset, so the one-second gate only delays the
		/// start of this screen.
		/// </summary>
		private float ScreenTimer;
		private bool Exiting;
		private ScrollingBackground scrolllingBG;
		private GameObject SolleviaAnt;
		public WebSignInPopUpScreen(SpriteFont GameFont, Player localplayer)
		{
			this.scrolllingBG = new ScrollingBackground(Game1.Rnd);
			this.Exiting = false;
			this.ScreenTimer = 0f;
			this.lerper = new LerpHandler_Float();
			this.SolleviaLerper = new LerpHandler_Float();
			this.SolleviaLerper.SetLerp(true, 0f, -1024f, 3f);
			this.shopinfobox = new ShopTextBox(GameFont, "To get the best from this game, you will need a Sollenex account! please sign in...If you do this, then I will spare your life", false);
			// Sign In sits 200 to the right of Cancel at the same height. Both carry
			// ButtonResult.GoBack, so only the object that reports the tap tells them apart.
			this.SignOnButton = new FramedButton(ButtonResult.GoBack, new Vector2(612f, 650f), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, true, 0, false, true, false, false, localplayer);
			this.SignOnButton.SetToAlternateButtonSize(2);
			// Set after SetToAlternateButtonSize, so any scale that call set is replaced by
			// Buttonscales.
			this.SignOnButton.scale = DiceBuilder_FramedButtons.Buttonscales;
			this.SignOnButton.SetButtonText(false, "Sign In", " ");
			this.SignOnButton.SetButtonType(true);
			this.SignOnButton.SetToGreen();
			this.SignOnButton.GoldenFlashingText = true;
			this.CancelButton = new FramedButton(ButtonResult.GoBack, new Vector2(412f, 650f), false, 0, DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, true, 0, false, true, false, false, localplayer);
			this.CancelButton.SetToAlternateButtonSize(2);
			this.CancelButton.scale = DiceBuilder_FramedButtons.Buttonscales;
			this.CancelButton.SetButtonText(false, "Cancel", " ");
			this.CancelButton.SetButtonType(true);
			this.CancelButton.SetToError();
			this.CancelButton.enabled = true;
			this.CancelButton.GoldenFlashingText = false;
			// The last of the two assignments wins, so the cancel text flashes.
			this.CancelButton.GoldenFlashingText = true;
			this.SolleviaAnt = new GameObject();
			this.SolleviaAnt.DrawRect = CharacterRectangles.SolleviaAnts;
			this.SolleviaAnt.scale = 8f;
			this.SolleviaAnt.vLocation = new Vector2(512f, 500f);
			this.SolleviaAnt.SetDrawOriginToCentre();
			// With the origin at the bottom-centre and scale 8, vLocation (512, 500) is where the
			// sprite's feet stand.
			this.SolleviaAnt.DrawOrigin.Y = this.SolleviaAnt.DrawRect.Height;
			this.scrolllingBG.SetAlpha(false, 0f, 0.3f, 0.3f);
		}
		public void UpdateWebSignInPopUpScreen(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, Game1 Game1Instance)
		{
			this.SolleviaLerper.UpdateLerpHandler(DeltaTime);
			this.scrolllingBG.UpdateScrollingBackGround(DeltaTime);
			this.ScreenTimer += DeltaTime;
			this.shopinfobox.UpdateShopTextBox(DeltaTime, MultiTouchTapArray, localplayer);
			this.lerper.UpdateLerpHandler(DeltaTime);
			// Both buttons update every frame, even while taps are ignored, so their own state
			// keeps running and only the results are dropped.
			bool cancelTapped = this.CancelButton.UpdateButton(MultiTouchTapArray, DeltaTime);
			bool signOnTapped = this.SignOnButton.UpdateButton(MultiTouchTapArray, DeltaTime);
			// Cancel and sign-in are ignored during the first second and while the buttons are still
			// sliding; sign-in opens the Sollenex window once it is ready.
			if (this.lerper.Value == 0f && !this.Exiting && this.ScreenTimer > 1f)
			{
				if (cancelTapped)
				{
					Game1.screenfade.BeginFade(true);
					this.Exiting = true;
					Game1.nextgamestate = GameState.MenuSetUp;
				}
				// Readiness is checked on each tap. A tap while not ready does nothing and is not
				// queued, and opening the window does not set Exiting.
				if (signOnTapped && SollenexApple.mInstance.GetReadyFlag())
				{
					SollenexApple.mInstance.OpenSollenexWindow();
				}
			}
			// When sign-in completes, the screen leaves the same way as Cancel; Exiting stops the
			// fade from being started twice.
			if (SignInController.mInstance.mIsSignInToSollenex && !this.Exiting)
			{
				Game1.screenfade.BeginFade(true);
				this.Exiting = true;
				Game1.nextgamestate = GameState.MenuSetUp;
			}
		}
		public void DrawWebSignInPopUpScreen(SpriteFont GameFont, SpriteBatch pointspritebatchtoplayer, Texture2D HUDSheet, Texture2D SpriteSheet)
		{
			this.scrolllingBG.DrawScrollingBackGround(pointspritebatchtoplayer, SpriteSheet);
			// Only the horizontal lerp value is added to the sprite's fixed location.
			this.SolleviaAnt.Draw(pointspritebatchtoplayer, SpriteSheet, this.SolleviaAnt.vLocation + new Vector2(this.SolleviaLerper.Value, 0f), this.SolleviaAnt.scale, 0f, true);
			this.shopinfobox.DrawShopTextBox(pointspritebatchtoplayer, GameFont, new Vector2(0f, 0f), HUDSheet);
			// Both buttons share the same vertical lerp offset, so they always move as a pair.
			this.CancelButton.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont, SpriteSheet, pointspritebatchtoplayer, new Vector2(0f, this.lerper.Value), 1f);
			this.SignOnButton.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont, SpriteSheet, pointspritebatchtoplayer, new Vector2(0f, this.lerper.Value), 1f);
		}
	}
}
