/*
 * Wraps a back/OK button and slides it sideways with a float lerper, whose value is used as the
 * button's horizontal draw offset. The button is read only while no sticker reveal is running; in
 * that case the lerper is advanced and a press is dropped once the offset passes -20. During a
 * reveal, the lerper is set toward -1024 instead, and no press is reported.
 */
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;
using System.IO.IsolatedStorage;
using System.Xml.Serialization;
 
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Spring;

using Spring.UI;
 
 


namespace PixelDice.StickerCollectionScreen
{
    class BackButton
    {


        BackOKButton backbutton;

        LerpHandler_Float lerper;

        public BackButton(Player localplayer)
        {
            backbutton = new BackOKButton(localplayer);
            backbutton.Back_OKButton.SetButtonType(true);
            lerper = new LerpHandler_Float();
        }

        public bool Updaterev_BackButton(Vector2[] MultiTouchTapArray, float DeltaTime)
        {
            bool selectpressed=false;
            if (rev_NewStickersController.StickerRevalActive == false)
            {
           selectpressed = backbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);

            lerper.UpdateLerpHandler(DeltaTime);

            // Example: at an offset of -30, the button is drawn 30 units left of its rest spot, so
            // a tap on it is discarded instead of acted on.
            if (lerper.Value < -20f)
            {
                selectpressed=false;
            }
            }
            else
            {
                // The lerper is only set here, not advanced; UpdateLerpHandler runs in the other
                // branch, so the slide moves again once the reveal ends.
                lerper.SetLerp(true,  0,  -1024, 3);
            }

            return selectpressed;
        }

        public void LerpOff()
        {
            lerper.SetLerp(true, -1024, 0, 3);
        }


        public void LerpOn()
        {
            lerper.SetLerp(false, 0, 0, 3);
        }
        public void Drawrev_BackButton(SpriteFont GameFont,  SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet)
        {

           backbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet,GameFont, new Vector2(lerper.Value,0));
        }
    
    
    }
}
