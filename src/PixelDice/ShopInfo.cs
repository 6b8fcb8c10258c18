/*
 * Wraps a TutorialBox used as a shop speech box, with its position and width chosen by a miner
 * flag. SetForMiner has to be called before SetUpShopIndfo, because setup reads the flag just
 * once. After setup, update and draw pass straight through to the box.
 */
using Microsoft.Xna.Framework;
using System;
using Microsoft.Xna.Framework.Graphics;


namespace PixelDice
{
    class ShopInfo
    {
        TutorialBox tutorialbox;

        bool minerSetting;

        public void SetUpShopIndfo(SpriteFont GameFont, string Message)
        {
            tutorialbox = new TutorialBox();

            float SpeechTime = 3;
            // The default box starts at one fifth of the reference screen width. The miner layout
            // below moves it to 7 percent of the width and higher up, at 70.
            Vector2 Position = new Vector2(Game1.ReferenceScreenRes.X*0.2f, 140);
            String monologue = "HHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHH";


            if (minerSetting)
            {
                Position = new Vector2(Game1.ReferenceScreenRes.X * 0.07f, 70);
                monologue = "HHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHH";
            }
            

            tutorialbox.SetUpTutorial(Message, GameFont, ActiveTutorialMode.None, true, Position, monologue, SpeechTime, false);
            // The frame is switched to its speech style after the box is built, because
            // SetUpTutorial creates the paragraph that holds it.
            tutorialbox.paragraph.ff_frame.SetForSpeech();
        }
        public void SetForMiner()
        {
            minerSetting = true;
        }
        public void UpdateInfo(float DeltaTime)
        {
            tutorialbox.UpdateTutorialBox(DeltaTime);
        }
        public void DrawInfo(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset)
        {
            tutorialbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, Offset);
        }
    }
}
