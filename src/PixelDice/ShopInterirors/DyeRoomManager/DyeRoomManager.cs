/*
 * Runs the dye-room interior screen, which has an info text box and a back/OK button. Each frame,
 * Update feeds taps to both controls and reports whether OK was tapped. A tap also starts
 * ExitLerper, whose value becomes the button's horizontal draw offset so the button slides away.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PixelDice.ShopInterirors.DyeRoom;

using SEngine.Localization;

namespace PixelDice.ShopInterirors.DyeRoomManager
{
    class DyeRoomManager
    {

        ShopTextBox shopinfobox;
        public BackOKButton okbutton;

        /// <summary>
        /// Drives the OK button's horizontal draw offset. It is at 0 until OK is tapped, then moves
        /// toward -512.
        /// </summary>
        LerpHandler_Float ExitLerper;


        public DyeRoomManager(SpriteFont GameFont, Player localplayer)
        {
            string gstr;


            gstr = "sdsd";
            // The text box is built with the literal string above. The final false argument is
            // passed straight to ShopTextBox.
            shopinfobox = new ShopTextBox(GameFont, gstr, false);

            okbutton = new BackOKButton(localplayer);
            // The button is built and then switched to its interior-screen variant. Both steps use
            // the same player.
            okbutton.BackOKButtonForInteriors(localplayer);

            ExitLerper = new LerpHandler_Float();


        }

        /// <summary>
        /// Returns true only on a frame where OK was tapped and the caller is not already exiting.
        /// </summary>
        public bool UpdateDyeRoomManager(float DeltaTime, Vector2[] MultiTouchTapArray, bool Exiting, Player localplayer)
        {
            shopinfobox.UpdateShopTextBox(DeltaTime, MultiTouchTapArray, localplayer);
            bool OKTappped = okbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);


            // While the caller is exiting, a tap is ignored and does not restart the slide.
            if (Exiting)
                OKTappped = false;

            if (OKTappped)
            {
                ExitLerper.SetLerp(false, -512, 0, 3); 
            }


            // Updated every frame, whether or not a tap happened, so a slide that has already
            // started keeps moving.
            ExitLerper.UpdateLerpHandler(DeltaTime); 

            return OKTappped;
        }

        public void DrawDyeRoomManager(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, float VerticalOffset, Texture2D HUDSheet, 
            Texture2D SpriteSheet)
        {
            // Only the text box follows VerticalOffset. The button moves only horizontally, by
            // ExitLerper.Value.
            shopinfobox.DrawShopTextBox(pointspritebatchtoplayer, GameFont, new Vector2(0, VerticalOffset), HUDSheet);
            okbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(ExitLerper.Value, 0)); 


        }
    }
}
