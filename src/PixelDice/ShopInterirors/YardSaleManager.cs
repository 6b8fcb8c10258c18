/*
 * Runs the yard sale interior as a text box plus a back button, with a lerper that shifts the
 * button sideways. Each update advances the text box, reads the back button and suppresses the
 * press while the caller reports Exiting. A press starts the lerp and is returned so the caller
 * can start leaving.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.ShopInterirors
{
    class YardSaleManager
    {
        ShopTextBox shopinfobox;

        public BackOKButton okbutton;

        LerpHandler_Float ExitLerper;

        public YardSaleManager(SpriteFont GameFont, Player localplayer)
        {
            string t = "sdsd";


            shopinfobox = new ShopTextBox(GameFont, t, false);

            okbutton = new BackOKButton(localplayer);
            okbutton.BackOKButtonForInteriors(localplayer);
            ExitLerper = new LerpHandler_Float();



        }

        public bool UpdateYardSaleManager(float DeltaTime, Vector2[] MultiTouchTapArray, bool Exiting, Player localplayer)
        {
            shopinfobox.UpdateShopTextBox(DeltaTime, MultiTouchTapArray, localplayer);

            bool Back = okbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);

            // Suppressing the press during Exiting stops repeated presses from restarting the
            // lerp.
            if (Exiting)
                Back = false;

            // Lerp between -512 and 0; the draw method uses its Value as the back button's X
            // offset.
            if (Back)
                ExitLerper.SetLerp(false, -512, 0, 3f);

            ExitLerper.UpdateLerpHandler(DeltaTime);


            return Back;

        }


        public void DrawYardSaleManager(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, float VerticalOffset,
            Texture2D HUDSheet, Texture2D SpriteSheet)
        {
            shopinfobox.DrawShopTextBox(pointspritebatchtoplayer, GameFont, new Vector2(0, VerticalOffset), HUDSheet);

            okbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(ExitLerper.Value, 0));


        }



    }
}
