/*
 * Runs a minimal interior screen: a text box and a back button, with a lerper that offsets the
 * button horizontally. Each update advances the text box and the button, and it reports a back
 * press unless the caller says it is already Exiting. The draw method renders the text box at the
 * vertical offset and the button at the lerper's X.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.ShopInterirors.Template
{
    class Template
    {
        ShopTextBox shopinfobox;

        public BackOKButton okbutton;

        LerpHandler_Float ExitLerper;

        public Template(SpriteFont GameFont, Player localplayer)
        {
            string t = "sdsd";


            shopinfobox = new ShopTextBox(GameFont, t, false);

            okbutton = new BackOKButton(localplayer);
            okbutton.BackOKButtonForInteriors(localplayer);
            ExitLerper = new LerpHandler_Float();



        }

        public bool UpdateTemplateInfo(float DeltaTime, Vector2[] MultiTouchTapArray, bool Exiting, Player localplayer)
        {
            shopinfobox.UpdateShopTextBox(DeltaTime, MultiTouchTapArray, localplayer);

            bool Back = okbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);

            // Ignoring a press while Exiting means the caller sees true at most once per exit.
            if (Exiting)
                Back = false;

            // Starts a lerp between -512 and 0; the value only moves the back button when drawn.
            if (Back)
                ExitLerper.SetLerp(false, -512, 0, 3f);

            ExitLerper.UpdateLerpHandler(DeltaTime);


            return Back;

        }


        public void DrawTemplateInfo(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, float VerticalOffset,
            Texture2D HUDSheet, Texture2D SpriteSheet)
        {
            shopinfobox.DrawShopTextBox(pointspritebatchtoplayer, GameFont, new Vector2(0, VerticalOffset), HUDSheet);

            okbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(ExitLerper.Value, 0));
        }



    }
}
