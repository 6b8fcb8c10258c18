/*
 * Shows a framed panel on the inventory screen with a localized title, the number of stored
 * PheonixUp shop items, and a shop icon button. setupPheonixUp_InventoryViewer builds the icon and
 * frame. UpdatePheonixUp_InventoryViewer reports a tap on the icon; when it does, it plays a sound
 * and clears the tap array so nothing else reacts to it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

using Microsoft.Xna.Framework.Input.Touch;

using SEngine;
using SEngine.Localization;

using Microsoft.Xna.Framework.Audio;

using Microsoft.Xna.Framework.Media;
namespace PixelDice
{
    class PheonixUp_InventoryViewer
    {
        Shop_ItemIconButton shopicon;
        FF_Frame ff_frame;
        public void setupPheonixUp_InventoryViewer(Player localplayer)
        {
            shopicon = new Shop_ItemIconButton();
            // Icon sits at 17% of the reference width and Y 210 - 22 = 188; the frame below starts
            // at (90, 88) and spans 214 by 185 - 20 = 165.
            shopicon.SetUpShopIconButton(ShopButtonType.PheonixUp, new Vector2(Game1.ReferenceScreenRes.X * 0.17f, 210 - samCustomOffsetY), localplayer);

            // Tap width uses the same 1.5 / ScreenRatioUpwardsMultiplier.Y factor that the draw
            // method passes for the icon, keeping tap and drawn sizes on one factor.
            shopicon.setTapWidthScaled(1.5f / Game1.ScreenRatioUpwardsMultiplier.Y);

            ff_frame = new FF_Frame(new Vector2(90, 88), new Vector2(214, 185 - samFrameOffsetY), 1);
        }
        int samTitleOffsetY=6;
        int samCustomOffsetY = 22;

        int samFrameOffsetY = 20;
        public bool UpdatePheonixUp_InventoryViewer(float DeltaTime,Vector2[] MultiTouchTapArray, Vector2 DrawOffset)
        {
            bool result = false;

            result=shopicon.UpdateShopIconButton(MultiTouchTapArray, DrawOffset, DeltaTime, true);
            // During this tutorial step taps on the icon are ignored.
            if (Game1.tutorialmode == ActiveTutorialMode.Menu_DiceSmasher2_TAP_GoToSmasher)
            {
                result = false;
            }


            if (result)
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Next);
                //nullify taps
                for (int b = 0; b < MultiTouchTapArray.Length; b++)
                {
                    // The caller's array is overwritten in place with far off-screen points, so
                    // handlers run after this one in the same frame see no tap.
                    MultiTouchTapArray[b] = new Vector2(-10000, -10000);
                }
            }

            return result;
        }
        public void DrawPheonixUp_InventoryViewer(SpriteBatch pointspritebatch, Vector2 Offset, Texture2D SpriteSheet,Texture2D HUDSheet, SpriteFont GameFont)
        {
            ff_frame.DrawFF_Frame(pointspritebatch, HUDSheet, 1, Offset);
            SEngine.TextFunctions.DrawJustifiedText(Localization.GetText(1362), 4*SEngine.Sengine.ScreenRationReductionMultiplier.Y, new Vector2(Game1.ReferenceScreenRes.X * 0.2f, 120-samTitleOffsetY) + Offset, Color.White, 1, GameFont, pointspritebatch);
            // An empty stock is drawn in red with the alpha of
            // CharacterSelect.FastFlashingForSelect; otherwise the count is drawn white at full
            // alpha.
            if (Player.ShopItems_PhoenixUpItemsStored == 0)
            {
                TextFunctions.DrawJustifiedText(Localization.GetText(1392) + Player.ShopItems_PhoenixUpItemsStored, 4, new Vector2(Game1.ReferenceScreenRes.X * 0.262f, 173-samCustomOffsetY) + Offset, Color.Red, CharacterSelect.FastFlashingForSelect.fRed, GameFont, pointspritebatch, false, false);
            }
            else
            {
                TextFunctions.DrawJustifiedText(Localization.GetText(1392) + Player.ShopItems_PhoenixUpItemsStored, 4, new Vector2(Game1.ReferenceScreenRes.X * 0.262f, 173 - samCustomOffsetY) + Offset, Color.White, 1, GameFont, pointspritebatch, false, false);
            }
            
        
            shopicon.DrawShopIconButton(pointspritebatch, SpriteSheet, Offset, 1.5f / Game1.ScreenRatioUpwardsMultiplier.Y, false, 1);

        }
    }
}
