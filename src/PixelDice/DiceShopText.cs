/*
 * Picks one of three hint messages for the shop, each made of a shared opening text joined to one
 * of three endings. It passes update and draw calls on to the ShopInfo that shows the message.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using SEngine;
namespace PixelDice
{
    class DiceShopText
    {
    
         ShopInfo info;
    
        public void SetUpInfo(SpriteFont GameFont)
        {

            
             
            info = new ShopInfo();
            // Next(0, 3) yields 0 to 2, so exactly one branch always runs. Players with fewer than
            // three levels played always get the first message.
            int r = Game1.Rnd.Next(0, 3);
          
            if (Player.LevelsPlayed < 3)
                r = 0;
            if (r == 0)
            {
                info.SetUpShopIndfo(GameFont,
                SEngine.Localization.Localization.GetText(317) +
                SEngine.Localization.Localization.GetText(318));
            }
            else if (r == 1)
            {
                info.SetUpShopIndfo(GameFont,
                SEngine.Localization.Localization.GetText(317) +
                SEngine.Localization.Localization.GetText(319));
            }
            else if (r == 2)
            {
                info.SetUpShopIndfo(GameFont,
                SEngine.Localization.Localization.GetText(317) +
                SEngine.Localization.Localization.GetText(320));
            }

        }
        public void UpdateInfo(float DeltaTime)
        {
            info.UpdateInfo(DeltaTime);
        }
        public void DrawInfo(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset)
        {
            info.DrawInfo(GameFont, pointspritebatch, HUDSheet, Offset);

        }
    }
}
