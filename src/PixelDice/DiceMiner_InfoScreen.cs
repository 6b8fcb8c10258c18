/*
 * Shows the miner's speech box on the smash screen, picking a message from the player's uncut dice
 * count and from how many times this setup has run. A static counter makes the first setup with
 * dice choose from a different pool than later ones. The setup configures a ShopInfo for the miner
 * before building its box. Update and draw pass straight through to that ShopInfo.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Localization = SEngine.Localization;

namespace PixelDice
{
    class DiceMiner_InfoScreen
    {
        ShopInfo shopinfo;
        /// <summary>
        /// Static, so it counts setups across every instance. It is raised on every setup,
        /// including the ones where the player has no uncut dice.
        /// </summary>
        static int MessageCounter;

        getMoreUncutDiceButton getMoreDiceButton;

        public void SetUpDiceMinerSmashScreen(SpriteFont GameFont, Player localplayer)
        {
            shopinfo = new ShopInfo();

            string Message = "Null";


            if (localplayer.UncutDiceCount == 0)
            {

                // Next(0, 5) returns 0 to 4, so each of the five messages has the same chance. The
                // value 4 falls to the default case.
                switch (Game1.Rnd.Next(0, 5))
                {
                    case 0: Message = Localization.Localization.GetText(2061); break;
                    case 1: Message = Localization.Localization.GetText(2062); break;
                    case 2: Message = Localization.Localization.GetText(2063); break;
                    case 3: Message = Localization.Localization.GetText(2064); break;
                    default: Message = Localization.Localization.GetText(2065); break;
                }

            }
            else
            {
                // While MessageCounter is still 0, one of two opening messages is shown. After
                // that, one of four others is used.
                if (MessageCounter == 0)
                {
                    int ThisRND = Game1.Rnd.Next(0, 2);

                    if (ThisRND == 0)
                    {
                        Message = Localization.Localization.GetText(428);
                    }
                    else
                    {
                        Message = Localization.Localization.GetText(429);
                    }
                }
                else
                {
                    int ThisRND = Game1.Rnd.Next(0, 4);

                    if (ThisRND == 0)
                    {
                        Message = Localization.Localization.GetText(430);
                    }
                    else if (ThisRND == 1)
                    {
                        Message = Localization.Localization.GetText(431);
                    }
                    else if (ThisRND == 2)
                    {
                        Message = Localization.Localization.GetText(432);
                    }
                    else if (ThisRND == 3)
                    {
                        Message = Localization.Localization.GetText(433);
                    }

                    // Next(0, 50) gives a 1 in 50 chance of replacing the message just chosen with
                    // a different one.
                    ThisRND = Game1.Rnd.Next(0, 50);

                    if (ThisRND == 0)
                    {
                        Message = Localization.Localization.GetText(445);
                    }
                }
            }


            MessageCounter++;

            // Has to come before SetUpShopIndfo, because that call reads the miner flag to pick
            // the box position and width.
            shopinfo.SetForMiner();
            shopinfo.SetUpShopIndfo(GameFont, Message);
        }
       
        public void UpdateMinerInfo(float DeltaTime, Vector2[] MultiTouchTapArray)
        {
            // A tap anywhere feeds the box an extra step of 100 seconds, which advances its text
            // far ahead. The normal frame step follows in both cases.
            if (MultiTouchTapArray[0].X > 0)
            {
                shopinfo.UpdateInfo(100);
            }


            shopinfo.UpdateInfo(DeltaTime);
        }
        
        public void DrawMinerInfo(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset)
        {
            shopinfo.DrawInfo(GameFont, pointspritebatch, HUDSheet, Offset);
        }
    }
}
