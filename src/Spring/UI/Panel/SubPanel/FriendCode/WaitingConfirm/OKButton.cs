/*
 * A small OK button revealed by a lerp from -1 to 0. It is hidden while the value is -1 and
 * accepts a tap only once the value has reached 0. The lerp advances only when UpdateOKButton is
 * called.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Player;
using Spring.UI.Generic;
namespace Spring.UI.Panel.SubPanel.FriendCode.WaitingConfirm
{
    class OKButton
    {
        ButtonBase button;
        LerpHandler_Float lerper;

        public OKButton()
        {
            button = new ButtonBase("OK",DefaultButtonLength.SMALL,-1,50,true);
            lerper = new LerpHandler_Float();
            // Starts at -1 heading to 0, so the button becomes usable only after the lerp
            // finishes.
            lerper.SetLerp(true,-1,0,3,false);
        }

        public bool UpdateOKButton(float DeltaTime,Player player, Vector2 Offset)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            bool mytest;
            // Only the first entry of the release-tap array is tested.
            if(lerper.Value==0 && button.CheckTouch(player.touchinput.ReleaseTapArray[0],Offset,out mytest))
            {
                return true;
            }
            return false;
        }

        public void DrawOKButton(Vector2 Offset, SpringFont springfont, SpriteBatch spritebatch)
        {
            if (lerper.Value != -1)
            {
                button.DrawButtonBase(Offset, springfont, spritebatch);
            }
        }

        public void SetPositionsOnRotate()
        {
            button.Location = new Vector2(768, 768 - button.GetHeight());
        }
    }
}
