/*
 * Builds an info screen from a back/OK button, a shop text box holding the given description, and
 * a large ant sprite near the right edge. All three are shifted horizontally by one shared lerp
 * value plus a caller offset. Each update advances the lerp and the text box, then returns the
 * back button's result, and the draw step places all three parts.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class baseInfoScreen
    {
        GameObject SolleviaAnt;
        PixelDice.ShopInterirors.ShopTextBox TextBox;
        LerpHandler_Float lerper;
        BackOKButton cancelbutton;
        /// <summary>
        /// This value is a vertical offset added only to the text box. It starts at 100 and can be
        /// changed by callers.
        /// </summary>
        public float ExtraYForTextBox;

        public baseInfoScreen(Player localplayer, SpriteFont GameFont, String Desc)
        {
            ExtraYForTextBox = 100;
            cancelbutton = new BackOKButton(localplayer);



            

            SolleviaAnt = new GameObject();
            SolleviaAnt.DrawRect = CharacterRectangles.SolleviaAnts;
            SolleviaAnt.SetDrawOriginToCentre();
            // The origin is at the bottom centre of the frame, so vLocation marks where the
            // sprite's bottom edge sits.
            SolleviaAnt.DrawOrigin.Y = SolleviaAnt.DrawRect.Height;
            SolleviaAnt.vLocation = new Vector2(Game1.ReferenceScreenRes.X - 224, 700f);
            SolleviaAnt.scale = 8f;

            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0f, Game1.ReferenceScreenRes.X, 3f);

            TextBox = new ShopInterirors.ShopTextBox(GameFont, Desc, false);

        }

        public Boolean UpdateBaseInfoScreen(float DeltaTime, Vector2[] MultiTouchTapArray, Player localplayer)
        {
            lerper.UpdateLerpHandler(DeltaTime);

            TextBox.UpdateShopTextBox(DeltaTime, MultiTouchTapArray, localplayer);

            // The result is whatever the back/OK button reports for this frame.
            return cancelbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);

        }

        public void DrawBaseInfoScreen(SpriteBatch pointspritebatch, SpriteFont GameFont, Texture2D HUDSheet, Texture2D SpriteSheet, Vector2 ExtraOffset)
        {
            cancelbutton.DrawBackOKButton(pointspritebatch, SpriteSheet, GameFont, new Vector2(lerper.Value, 0) + ExtraOffset);
            TextBox.DrawShopTextBox(pointspritebatch, GameFont, new Vector2(lerper.Value, ExtraYForTextBox) + ExtraOffset, HUDSheet);

            // The ant's own DrawOrigin is passed explicitly, so it keeps the bottom-centre origin
            // when drawn with the lerp offset.
            SolleviaAnt.Draw(pointspritebatch, SpriteSheet, SolleviaAnt.vLocation + new Vector2(lerper.Value, 0) + ExtraOffset, SolleviaAnt.scale, 0, true, SolleviaAnt.DrawRect, 1f, Color.White, SolleviaAnt.DrawOrigin);

        }


    }
}
