using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Input;
using SEngine.Objects;

namespace SEngine
{
    /// <summary>
    /// MonoGame entry class; it only creates the sprite batch, clears the screen and polls keyboard
    /// state each frame.
    /// </summary>
    public class Game1 : Game
    {



        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        /// <summary>
        /// Stays Vector2.Zero until something assigns it; OrientationMath divides by its X, so set
        /// it before any scaling call.
        /// </summary>
        public static Vector2 ScreenResolution;
        /// <summary>
        /// One shared generator for the whole game; System.Random is not thread-safe, so use it
        /// from one thread.
        /// </summary>
        public static Random Rnd = new Random();


        public Game1()
        {
            // MonoGame needs the GraphicsDeviceManager created in the constructor, before
            // Initialize runs.
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
        }

        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
        }

        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            // Create a new SpriteBatch, which can be used to draw textures.
            spriteBatch = new SpriteBatch(GraphicsDevice);
        }

        /// <summary>
        /// UnloadContent will be called once per game and is the place to unload
        /// game-specific content.
        /// </summary>
        protected override void UnloadContent()
        {
        }

        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)
        {

            // required every frame for key down input to work on monogame
            PC_KeyState.SetUpKeyboardState();

            // Runs Update on registered components after the keyboard state for this frame is
            // captured.
            base.Update(gameTime);
            
        }

        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.CornflowerBlue);

            base.Draw(gameTime);
        }
    }
}
