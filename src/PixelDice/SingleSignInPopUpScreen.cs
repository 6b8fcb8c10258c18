/*
 * Runs a full-screen sign-in prompt made of a scrolling background, a large ant sprite, a text
 * box, and Cancel and Sign In buttons. Each frame the update advances the animations and buttons,
 * then reacts: Cancel fades to the menu set-up state, Sign In opens the Sollenex window when it
 * reports ready, and a completed sign-in seen on SignInController also fades to the menu. The
 * Exiting flag makes sure the fade and state change are requested once. The draw reads the same
 * lerp values, so the ant and buttons move with them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using System.Linq;

namespace PixelDice
{
    class SingleSignInPopUpScreen
    {

        public ShopInterirors.ShopTextBox shopinfobox;

        private FramedButton SignOnButton;
        private FramedButton CancelButton;

        private LerpHandler_Float lerper;
        private LerpHandler_Float SolleviaLerper;
        /// <summary>
        /// Counts seconds since the screen was built; button presses are ignored until it passes 1
        /// s.
        /// </summary>
        float ScreenTimer;
        /// <summary>
        /// Set once a fade to the menu has begun, which stops later frames from restarting the fade
        /// or setting the next state again.
        /// </summary>
        bool Exiting;
        private ScrollingBackground scrolllingBG;

        private GameObject SolleviaAnt;


        public SingleSignInPopUpScreen(SpriteFont GameFont, Player localplayer)
        {
            scrolllingBG = new ScrollingBackground(Game1.Rnd);

            Exiting = false;
            ScreenTimer = 0f;
            lerper = new LerpHandler_Float();
            SolleviaLerper = new LerpHandler_Float();
            // Its Value is added to the ant's X position in the draw, so the ant moves sideways as
            // this lerp runs.
            SolleviaLerper.SetLerp(true, 0f, -1024f, 3f);
            string big_text = "To get the best from this game, you will need an account! please sign in...If you do this, then I will spare your life";
            if (Game1.Platform_WebPlayer)
            {
                big_text = "To get the best from this game, you will need a Sollenex account! please sign in...If you do this, then I will spare your life";
            }
            shopinfobox = new ShopInterirors.ShopTextBox(GameFont, big_text, false);
            // Sign In sits 200 px to the right of Cancel at y 650. Both buttons are built with
            // ButtonResult.GoBack, so the update tells them apart by which UpdateButton call
            // returned true.
            SignOnButton = new FramedButton(ButtonResult.GoBack, new Vector2(612f, 650f), false, 0,
                        DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, true, 0, false, true, false, false, localplayer);
            SignOnButton.SetToAlternateButtonSize(2);
            SignOnButton.scale = DiceBuilder_FramedButtons.Buttonscales;
            SignOnButton.SetButtonText(false, "Sign In", " ");
            SignOnButton.SetButtonType(true);
            SignOnButton.SetToGreen();
            SignOnButton.GoldenFlashingText = true;


            CancelButton = new FramedButton(ButtonResult.GoBack, new Vector2(412f, 650f), false, 0,
                        DiceBuilder_FramedButtons.DefaultButtonScaleForConstructer, true, 0, false, true, false, false, localplayer);
            CancelButton.SetToAlternateButtonSize(2);
            CancelButton.scale = DiceBuilder_FramedButtons.Buttonscales;
            CancelButton.SetButtonText(false, "Cancel", " ");
            CancelButton.SetButtonType(true);
            CancelButton.SetToError();
            CancelButton.enabled = true;
            CancelButton.GoldenFlashingText = false;
            CancelButton.GoldenFlashingText = true;
            SolleviaAnt = new GameObject();
            SolleviaAnt.DrawRect = CharacterRectangles.SolleviaAnts;
            SolleviaAnt.scale = 8f;
            SolleviaAnt.vLocation = new Vector2(512f, 500f);
            SolleviaAnt.SetDrawOriginToCentre();
            SolleviaAnt.DrawOrigin.Y = SolleviaAnt.DrawRect.Height; // shift him down

            scrolllingBG.SetAlpha(false, 0f, 0.3f, 0.3f);

        }


        public void UpdateSingleSignInPopUpScreen(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer, Game1 Game1Instance)
        {
            SolleviaLerper.UpdateLerpHandler(DeltaTime);
            scrolllingBG.UpdateScrollingBackGround(DeltaTime);
            ScreenTimer += DeltaTime;
            shopinfobox.UpdateShopTextBox(DeltaTime, MultiTouchTapArray, localplayer);

            lerper.UpdateLerpHandler(DeltaTime);

            // Both buttons are updated every frame before any gating, so their own state keeps
            // advancing even while their presses are ignored.
            bool ReturnCancelButton = CancelButton.UpdateButton(MultiTouchTapArray, DeltaTime);
            // A sign-in press opens the Sollenex window once it is ready; leaving after sign-in
            // depends on the SignInController flag.
            bool ReturnCancelShiftsButton = SignOnButton.UpdateButton(MultiTouchTapArray, DeltaTime);


            // Presses are acted on only while lerper.Value is 0; the same value shifts the buttons
            // vertically in the draw.
            if (lerper.Value == 0) // we are fully onboard
            {
                if (!Exiting && ScreenTimer > 1f)
                {
                    if (ReturnCancelButton)
                    {
                        Game1.screenfade.BeginFade(true);
                        Exiting = true;
                        Game1.nextgamestate = GameState.MenuSetUp;

                    }
                    // A press needs the ready flag at that moment; a press made while Sollenex is
                    // not ready is dropped, not queued.
                    if (ReturnCancelShiftsButton && SollenexApple.mInstance.GetReadyFlag())
                    {
                        SollenexApple.mInstance.OpenSollenexWindow();
                    }
                }
            }


            // This check sits outside the input gate, so a sign-in that completes elsewhere leaves
            // the screen even during the first second.
            if (SignInController.mInstance.mIsSignInToSollenex)
            {
                if (!Exiting)
                {
                    Game1.screenfade.BeginFade(true);
                    Exiting = true;
                    Game1.nextgamestate = GameState.MenuSetUp;
                }
            }


        }
        /// <summary>
        /// Draws the background, the ant, the text box and then both buttons, with each button
        /// shifted down by lerper.Value.
        /// </summary>
        public void DrawSingleSignInPopUpScreen(SpriteFont GameFont, SpriteBatch pointspritebatchtoplayer, Texture2D HUDSheet, Texture2D SpriteSheet)
        {
            scrolllingBG.DrawScrollingBackGround(pointspritebatchtoplayer, SpriteSheet);
            SolleviaAnt.Draw(pointspritebatchtoplayer, SpriteSheet, SolleviaAnt.vLocation + new Vector2(SolleviaLerper.Value,0f), SolleviaAnt.scale, 0f, true);
            shopinfobox.DrawShopTextBox(pointspritebatchtoplayer, GameFont, new Microsoft.Xna.Framework.Vector2(0, 0), HUDSheet);
            CancelButton.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont, SpriteSheet, pointspritebatchtoplayer, new Vector2(0, lerper.Value), 1f);
            SignOnButton.DrawButton(pointspritebatchtoplayer, SpriteSheet, GameFont, SpriteSheet, pointspritebatchtoplayer, new Vector2(0, lerper.Value), 1f);
        }
    }

}
