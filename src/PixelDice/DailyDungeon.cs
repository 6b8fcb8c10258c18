using System;
using Microsoft.Xna.Framework;

namespace PixelDice
{
    /// <summary>
    /// This is a dynamo db version of a daily dungeon, which just holds an encoded string that is downloaded and converted into a dungeon
    /// </summary>
	internal class DailyDungeon
	{
        internal static bool DailyDungeonActive;//true if daily dungeon is active

        /// <summary>
        /// Fields are separated by '~' and list items by ','; this built-in string is used until a
        /// downloaded one replaces it.
        /// </summary>
        internal static string DailyDungeonString = "This amazing DUngeon~3.4,3.6,3.127,~100~Boss Name!~100,200,300,400,~1~4~12,13,15,~1~2~3~4~5~6~7~7~4~8~";
        
        internal static bool NewDialyDungeonStringFound;

        private FramedButton DailyDungeonButton;

        internal static bool DailyDungeonConnectionFailed;

        private DailyStringRequest serverrequest;//daily string request

        /// <summary>
        /// Called to set up and bring on the button at the start of the game
        /// </summary>
        public DailyDungeon(Player localplayer)
        {
            this.DailyDungeonButton = new FramedButton(ButtonResult.None, new Vector2(165f, 520f), false, 1, 4f, true, 0, true, false, false, true,localplayer);

            this.DailyDungeonButton.SetButtonText(true, SEngine.Localization.Localization.GetText(1407), SEngine.Localization.Localization.GetText(1408));

            this.DailyDungeonButton.DrawRect = new Microsoft.Xna.Framework.Rectangle(392, 202, 75, 27);
            this.DailyDungeonButton.SetAllColours(1f, 1f, 1f);
            this.DailyDungeonButton.SetDrawOriginToCentre();
            this.DailyDungeonButton.ButtonText.scale = 4f;
            DailyDungeonConnectionFailed = false;

            // Text and button are drawn at 80% of their base scale: text 4 * 0.8 = 3.2.
            this.DailyDungeonButton.ButtonText.scale *= 0.8f;
            this.DailyDungeonButton.SetAlpha(false, 0f, 0.8f, 0.8f);
            this.DailyDungeonButton.scale *= 0.8f;

            DailyDungeonStringFromNetwork = "";

            DailyDungeonActive = false;

            NewDialyDungeonStringFound = false;
        }

        internal static string DailyDungeonStringFromNetwork;
        
        /// <summary>
        /// This is the callback and gets passed back the string from the new dungeon that was downloaded, or "" if it failed
        /// </summary>
        private void DungeonStringFromNetworkCallback(string input)
        {
            DailyDungeonStringFromNetwork = input;

            Console.Write("String received: " + DailyDungeonStringFromNetwork + "\n");

            this.NewStringsRecieved();
        }

        /// <summary>
        /// This sets up the downloaded string as the new daily dungeon
        /// </summary>
        private void NewStringsRecieved()
        {
            //the network was down
            if (DailyDungeonStringFromNetwork == "")
            {
                DailyDungeonConnectionFailed = true;
                return;
            }

            //update the dungeon
            DailyDungeonStringConverter.SplitStringIntoDungeon(DailyDungeonStringFromNetwork);

            DailyDungeonString = DailyDungeonStringFromNetwork;

            NewDialyDungeonStringFound = true;
        }

        /// <summary>
        /// This brings on the daily dungeon button
        /// </summary>
		public void ActivateDailyDungeonButton(bool BringOnToScreen, Player localplayer)
		{
            // The button appears only after more than one level played and outside tutorial mode
            // None; otherwise it lerps off.
            if (BringOnToScreen && Player.LevelsPlayed > 1 && Game1.tutorialmode != ActiveTutorialMode.None)
            {
                this.DailyDungeonButton = new FramedButton(ButtonResult.None, new Vector2(165f, 520f), false, 1, 4f, true, 0, true, false, false,true,localplayer);
                this.DailyDungeonButton.SetButtonText(true, SEngine.Localization.Localization.GetText(1407), SEngine.Localization.Localization.GetText(1408));

                this.DailyDungeonButton.DrawRect = new Microsoft.Xna.Framework.Rectangle(392, 202, 75, 27);
                this.DailyDungeonButton.SetAllColours(1f, 1f, 1f);
                this.DailyDungeonButton.SetDrawOriginToCentre();
                this.DailyDungeonButton.ButtonText.scale = 4f;
                this.DailyDungeonButton.ButtonText.scale *= 0.8f;
                this.DailyDungeonButton.SetAlpha(false, 0f, 0.8f, 0.8f);
                this.DailyDungeonButton.scale *= 0.8f;
            }
            else
            {
                this.DailyDungeonButton.LerpOffScreen();
            }
		}

        /// <summary>
        /// this updates the daily dungeon button, the button is currently never reported as tapped
        /// </summary>
        public bool UpdateDailyDungeonButton(Vector2[] MultiTouchTapArray, float DeltaTime)
        {
            bool ButtonTapResult = false;

            return ButtonTapResult;
        }

        public void DrawDailyDungeonButton(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch, Microsoft.Xna.Framework.Graphics.Texture2D HUDSheet, Microsoft.Xna.Framework.Graphics.SpriteFont GameFont)
        {
        }
	}
}
