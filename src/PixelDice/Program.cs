// The program's start on this machine: it does what the game's Android host activity did before it
// ran the game (the activity, the social sign-in managers, the connection check, analytics, the touch
// screen).
using System.Reflection;
using AnalyticsWrapper;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace PixelDice
{
    public static class Program
    {
        /// <summary>
        /// The host activity's part: creates the activity and hands it to the game and the libraries
        /// that start from it, then creates the game with the touch screen.
        /// </summary>
        public static Game1 Start()
        {
            Activity1 activity = new Activity1();
            Microsoft.Xna.Framework.Game.Activity = activity;
            Game1.refmainActivty = activity;
            BrasaVel.SocialManagerMain.OnCreate_Android(activity);
            SEngine.Utils.InternetConnectionCheck.Init(activity);
            // The game's events go to Firebase, and only while the flag is on.
            if (DebugFlags.SendFirebaseEvents)
            {
                AnalyticsWrapper.GameFlags.SetUpAnalyticsWrapper(ServiceType.None, ServiceType.FireBase);
                AnalyticsInit.InitializeAnalyticsWrapper(activity, activity);
            }
            Game1 game = new Game1();
            game.Components.Add(new MouseTouch(game));
            return game;
        }

        static void Main()
        {
            using (Game1 game = Start())
            {
                game.Run();
            }
        }

        /// <summary>
        /// The touch screen the host gave the game, which reads only the touch panel: here the left
        /// mouse button is the finger. MonoGame's DesktopGL feeds its touch panel nothing, so the touch
        /// goes in through the call its touch platforms make.
        /// </summary>
        class MouseTouch : GameComponent
        {
            static readonly MethodInfo AddEvent = typeof(TouchPanel).GetMethod("AddEvent", BindingFlags.NonPublic | BindingFlags.Static, new[] { typeof(int), typeof(TouchLocationState), typeof(Vector2) });
            bool down;

            public MouseTouch(Game game) : base(game)
            {
            }

            public override void Update(GameTime gameTime)
            {
                MouseState mouse = Mouse.GetState();
                bool pressed = mouse.LeftButton == ButtonState.Pressed;
                if (pressed || down)
                {
                    TouchLocationState state = !pressed ? TouchLocationState.Released : down ? TouchLocationState.Moved : TouchLocationState.Pressed;
                    AddEvent.Invoke(null, new object[] { 1, state, new Vector2(mouse.X, mouse.Y) });
                }
                down = pressed;
            }
        }
    }
}
