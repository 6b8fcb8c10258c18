/*
 * A small button labelled with the localized go-to-login text. Each update advances its animation
 * and reports whether the first release tap landed on it.
 */
using SEngine;
using SEngine.Player;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.UI.Generic;
using Spring.UI.Localization;
using BrasaVel;

namespace Spring.UI.Panel.SubPanel.MustSignInMessage
{
    class GoToLoginButton : ButtonBase
    {
        public GoToLoginButton() : base( TextDB.GetText(StringID.GoToLoginPageButton), DefaultButtonLength.SMALL )
        {
        }

        public bool UpdateGoToLoginButton( Player player, float DeltaTime, Vector2 offset )
        {
            UpdateFF_Button(DeltaTime);

            bool ClickedButton = false;
            
            bool getsTouch;

            // A negative X in the first release tap skips the hit test, so the method returns
            // false for that frame.
            if (player.touchinput.ReleaseTapArray[0].X >= 0f)
            {
                if (CheckTouch(player.touchinput.ReleaseTapArray[0], offset, out getsTouch))
                {
                    ClickedButton = true;
                }
            }

            return ClickedButton;
        }
    }
}
