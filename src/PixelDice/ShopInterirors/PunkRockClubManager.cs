/*
 * Shows a shop interior with a text box and a single exit button. UpdatePunkRockClubManager
 * returns true when the button is pressed and starts ExitLerper toward -512.
 * DrawPunkRockClubManager slides the button by that value, while the text box keeps to the
 * vertical offset given.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
namespace PixelDice.ShopInterirors
{
    class PunkRockClubManager
    {
        ShopTextBox shopinfobox;
        public BackOKButton okbutton;
        LerpHandler_Float ExitLerper;

        public PunkRockClubManager(SpriteFont GameFont, Player localplayer)
        {
            string storestring = "sdsd";
            shopinfobox = new ShopTextBox(GameFont, storestring, false);
            okbutton = new BackOKButton(localplayer);
            okbutton.BackOKButtonForInteriors(localplayer);

            ExitLerper = new LerpHandler_Float();

        }
        public bool UpdatePunkRockClubManager(float DeltaTime, Vector2[] MultiTouchTapArray, bool Exiting, Player localplayer)
        {
            shopinfobox.UpdateShopTextBox(DeltaTime, MultiTouchTapArray, localplayer);
            bool ReturnValue = okbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);

            // Presses made while the caller is already exiting are discarded, so the exit lerp is
            // set only once.
            if (Exiting)
            {
                ReturnValue = false;
            }
            if (ReturnValue)
            {
                ExitLerper.SetLerp(false, -512, 0, 3);
            }
            // Called every frame so the exit slide runs to its end.
            ExitLerper.UpdateLerpHandler(DeltaTime);

            return ReturnValue;

        }
        public void DrawPunkRockClubManager(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, float VerticalOffset, Texture2D HUDSheet, Texture2D SpriteSheet)
        {
            shopinfobox.DrawShopTextBox(pointspritebatchtoplayer, GameFont, new Vector2(0, VerticalOffset), HUDSheet);
            okbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(ExitLerper.Value, 0));

        }
    }

}
