/*
 * Draws a framed title banner: a 3x-scaled sprite with centred text on top. IsBig selects the
 * wider sprite rectangle, 147 wide instead of 89. SetRed tints the frame red and the text yellow,
 * and SetDefaultColours returns both to white. UpdateTitleFrame does nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice.NewContentHUB.EventMenu
{
    class TitleFrame : SEngine.GameObject
    {
        SEngine.GameObject TextObject;

        string TextToDraw;

        public TitleFrame(string _TextToDraw,bool IsBig)
        {
            DrawRect = new Rectangle(935, 679, 89, 16);

            if(IsBig == true)
            {
                DrawRect = new Rectangle(877, 715, 147, 16);
            }

            SetDrawOriginToCentre();

            scale = 3f;

            TextObject = new SEngine.GameObject();
            TextObject.vLocation = new Vector2(0, 1);
            TextToDraw = _TextToDraw;
            TextObject.scale = 3f;
        }

        public void SetDefaultColours()
        {
            TextObject.SetAllColours(1f, 1f, 1f);
            SetAllColours(1f, 1f, 1f);
        }

        public void SetRed()
        {
            TextObject.SetAllColours(1f, 1f, 0f);
            SetAllColours(1f, 0f, 0f);
        }


        public void UpdateTitleFrame()
        { 

        }

        public void DrawTitleFrame()
        {
            Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet,Vector2.Zero,scale,fAlpha);

            // The text is placed at TextObject.vLocation (0, 1) times 3 times the vertical screen
            // ratio, added to the frame position. At ratio 1 that is 3 units below the frame
            // centre. The text size is scaled by the ultra-wide multiplier.
            SEngine.TextFunctions.DrawJustifiedText(TextToDraw, TextObject.scale * SEngine.Sengine.UltraWideSreenDownardsMultiplier, TextObject.vLocation * TextObject.scale * SEngine.Sengine.ScreenRatioUpwardsMultiplier.Y + vLocation, TextObject.GetColour(), TextObject.fAlpha, AssetContainer.springFont, AssetContainer.pointspritebatch,false,true);
        }
    }
}
