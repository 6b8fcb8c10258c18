/*
 * Prepares the game's startup state and reads input each frame. InitializeVariables sets the
 * volumes, creates the content managers and shares one Random through GlobalInstances.
 * OnFirstLoopDoThis reads the back buffer size, derives the screen ratio multipliers, centres the
 * world and zoom origins on the reference resolution, and then sets up players and input.
 * SetUpAllInputData allocates the premapped gamepad slots on its first call. It then passes player
 * one's gamepad state through the controller, keyboard, mobile-button, drag and swipe handlers
 * before clearing InputHasBeenCleared.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;






namespace PixelDice
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {


        public void InitializeVariables()
        {

            MusicManager.SetUpCustomSOundtrack();



            ///USE DEFAULT CONTENTMANAGER FOR SOUNDS
            MusicVolume = 0.7F; //needed to set initial volume so it isnt too high

            SFXVolume = 1f;//needed to set initial volume so it isnt too high
            // Separate ContentManager instances let splash, sound-effect and music assets be
            // unloaded on their own, because ContentManager.Unload releases everything that one
            // manager loaded.
            SplashMngr = new ContentManager(Services, "Content");



            SFXMngr = new ContentManager(Services, "Content");

            MusicMngr = new ContentManager(Services, "Content");

            Rnd = new Random();

            // Code outside Game1 reaches this same generator through GlobalInstances.
            GlobalInstances.RandomObject = Rnd;


        }



        public void OnFirstLoopDoThis()
        {

           


            //New System usess this in app. 
            GetScreenResolution();




            // GetScreenResolution already ends by calling SetUpScreenRatio, so this call repeats
            // it with the same inputs.
            SetUpScreenRatio();



            //Overwriting the call done in has screen resolution.
            WorldOrigin = new Vector2(ReferenceScreenRes.X * .5f, ReferenceScreenRes.Y * .5f);
            // Both origins sit at the centre of the reference resolution; a reference of 800x480
            // would give (400, 240).
            ZoomOrigin = new Vector2(ReferenceScreenRes.X * .5f, ReferenceScreenRes.Y * .5f);
            // Z holds the world scale, and 1 means no zoom; target and current start out
            // identical.
            TargetWorldOriginandScale = new Vector3(WorldOrigin.X, WorldOrigin.Y, 1);
            WorldOriginandScale = TargetWorldOriginandScale;




            Player.SetUpPlayerArray();


            // switches GamePads   
            InitializeInput();

            // This flag is set on every run, whatever the platform checks earlier found.
            Platform_IsMobile = true;
        }

        public void OnSecondLoopDoThis()
        {
            // Input is initialised again on the second frame as well as the first.
            InitializeInput();

        }

        public void loadcontentvariables()
        {
            // These batches need a live GraphicsDevice, so this must run after the device exists.
            AssetContainer.blendbatch = new SpriteBatch(GraphicsDevice);
            spriteBatch = new SpriteBatch(GraphicsDevice);
            AssetContainer.spritebatchtoplayer = new SpriteBatch(GraphicsDevice);
            AssetContainer.pointspritebatch = new SpriteBatch(GraphicsDevice);
            AssetContainer.pointspritebatchtoplayer = new SpriteBatch(GraphicsDevice);
            AssetContainer.pointspritebacthHUDlayer = new SpriteBatch(GraphicsDevice);
            AssetContainer.pointblendbatch = new SpriteBatch(GraphicsDevice);


        }


        public void SetUpAllInputData(bool DontDoTouchStuff)
        {
            // The array is sized once from MaxNumberOfPlayers; a later change to that value does
            // not resize it.
            if (gamepadstates_premapped == null)
            {
                gamepadstates_premapped = new GamePadState_PreMap[MaxNumberOfPlayers];


                for (int x = 0; x < gamepadstates_premapped.Length; x++)
                {
                    gamepadstates_premapped[x] = new GamePadState_PreMap();

                }
            }

            // Only player one's state is read here; it feeds both the controller mapping and the
            // mobile buttons.
            GamePadState currentStateP1 = GamePad.GetState(PlayerIndex.One);

            SetUpControllerInput(currentStateP1); //4Way Keyboard done.

            PC_KeyState.SetUpKeyboardState();
            SetUpMobileButtons(currentStateP1); //Mobile Buttons Controller done.


            // The input location is set before the drag and swipe passes run.
            SetUpInputLocation();

            DragArray(); //Drag Controller Done.
            GetDrag(); //Mobile DPAD done/

            GetDirectionSwipes();//Direction swipes Done

            // return out of input has been cleard function and boolean.
            InputHasBeenCleared = false;
        }

        /// <summary>
        /// Parameters arrive as Left, Right, Up, Down, which is not the order they are assigned in;
        /// callers must pass them in the parameter order.
        /// </summary>
        internal static void DisableOrEneableSwipes(bool Left, bool Right, bool Up, bool Down)
        {
            SwipeUpEnabled = Up;
            SwipeDownEnabled = Down;
            SwipeLeftEnabled = Left;
            SwipeRightEnabled = Right;
        }
        /// <summary>
        /// Old Input Sub
        /// </summary>
        public void SetUpMobileButtons(GamePadState currentStateP1)
        {

            // When no mobile button state exists, mobile buttons are skipped without error.
            if (Mobile_Buttonstate != null)
            {



                Mobile_Buttonstate.SetNewState(currentStateP1);





            }



        }


        /// <summary>
        /// This function write the CURRENT STATE via SETSTATE, which updates the last state if the first is null. 
        /// </summary>
        /// <param name="currentStateP1"></param>
        public void SetUpControllerInput(GamePadState currentStateP1)
        {
            // When gamepads are unsupported, the premapped states keep whatever they held last.
            if (Platform_GamePadSupported)
            {
                gamepadstates_premapped[0].SetNewState(currentStateP1);



                // Slots 1 to 3 match PlayerIndex Two to Four and are filled only while
                // MaxNumberOfPlayers exceeds the slot index; players beyond four are never read.
                if (MaxNumberOfPlayers > 1)
                {
                    GamePadState _currentStateP2;
                    _currentStateP2 = GamePad.GetState(PlayerIndex.Two);

                    gamepadstates_premapped[1].SetNewState(_currentStateP2);
                }

                if (MaxNumberOfPlayers > 2)
                {
                    GamePadState _currentStateP3;
                    _currentStateP3 = GamePad.GetState(PlayerIndex.Three);

                    gamepadstates_premapped[2].SetNewState(_currentStateP3);
                }

                if (MaxNumberOfPlayers > 3)
                {
                    GamePadState _currentStateP4;
                    _currentStateP4 = GamePad.GetState(PlayerIndex.Four);

                    gamepadstates_premapped[3].SetNewState(_currentStateP4);
                }
            }

        }
    }
}
