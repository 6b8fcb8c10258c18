/*
 * Draws a framed panel with a localized title, the player's stored phoenix-up count and the
 * phoenix shop icon, all shifted by the caller's offset. setupPheonixUp_InventoryViewer must run
 * before DrawPheonixUp_InventoryViewer, because drawing uses the frame and icon it creates without
 * null checks. UpdatePheonixUp_InventoryViewer does nothing, so the panel has no per-frame state
 * of its own.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using SEngine.Localization;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using SEngine;
using Spring.Comms;
using SpringIAP;




namespace PixelDice
{
    class PheonixUp
    {
        static internal Rectangle DrawRectangle = new Rectangle(786, 368, 14, 14); 

        Shop_ItemIconButton shopicon;

        FF_Frame ff_frame;

        LerpHandler_Float lerphandler;
        public void setupPheonixUp_InventoryViewer(Player localplayer)
        {
            lerphandler = new LerpHandler_Float();
            lerphandler.SetLerp(true,0,Game1.ReferenceScreenRes.Y*0.5f,2);

            shopicon = new Shop_ItemIconButton();
            shopicon.SetUpShopIconButton(ShopButtonType.PheonixUp, new Vector2(Game1.ReferenceScreenRes.X * 0.5f,210), localplayer);


            // Tap width is scaled by 1.5, the same factor DrawPheonixUp_InventoryViewer passes
            // when drawing the icon.
            shopicon.setTapWidthScaled(1.5f);

            // The frame's two corners are inset 200 from the left and right edges of the reference
            // width, spanning y 94 to 185.
            ff_frame = new FF_Frame(new Vector2(200, 94), new Vector2(Game1.ReferenceScreenRes.X - 200, 185), 1);


        }
        public void UpdatePheonixUp_InventoryViewer(float DeltaTime)
        {
        }
        public void DrawPheonixUp_InventoryViewer(SpriteBatch pointspritebatch, Vector2 Offset, Texture2D SpriteSheet, Texture2D HUDSheet, SpriteFont GameFont)
        {
            ff_frame.DrawFF_Frame(pointspritebatch, HUDSheet, 1, Offset);

            TextFunctions.DrawJustifiedText(Localization.GetText(1362), 4, new Vector2(Game1.ReferenceScreenRes.X*0.2f,120) + Offset, Color.White, 1, GameFont, pointspritebatch, false,true);

            // With zero stored, the count is drawn red, and the argument after the colour takes
            // CharacterSelect.FastFlashingForSelect.fRed instead of 1, so it changes from frame to
            // frame; otherwise it is drawn white with 1.
            if (Player.ShopItems_PhoenixUpItemsStored == 0)
            {
                TextFunctions.DrawJustifiedText(Localization.GetText(1392) + Player.ShopItems_PhoenixUpItemsStored, 4, new Vector2(Game1.ReferenceScreenRes.X * 0.262f, 173) + Offset, Color.Red, CharacterSelect.FastFlashingForSelect.fRed, GameFont, pointspritebatch, false, false);
            }
            else
            {
                TextFunctions.DrawJustifiedText(Localization.GetText(1392) + Player.ShopItems_PhoenixUpItemsStored, 4, new Vector2(Game1.ReferenceScreenRes.X * 0.262f, 173) + Offset, Color.White, 1, GameFont, pointspritebatch, false, false);
            }

            shopicon.DrawShopIconButton(pointspritebatch, SpriteSheet, Offset, 1.5f, false, 1, false);
        }

    }
}
