/*
 * Builds the not-signed-in screen from the message plus either a go-to-login button (server
 * connected) or a Waiting header (not connected). A float lerper slides all of it away by up to
 * one reference screen. Update and draw both scale the shift by the lerper's value, so touch areas
 * follow the drawn content. Touching the button raises goToSignIn for that frame and starts the
 * slide. LerpComplete lets the caller wait until the slide has finished.
 */
using SEngine;
using SEngine.Player;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.Comms;
using Spring.UI.ButtonNew;
using Spring.UI.Factory;
using Spring.UI.Generic;
using Spring.UI.Localization;
using BrasaVel;

namespace Spring.UI.Panel.SubPanel.MustSignInMessage
{
    class SignInMessageManager
    {
        NotSignedInMessage message;
        /// <summary>
        /// At value 0 nothing moves; at 1 the content sits a full screen height away in landscape,
        /// or a full screen width away in portrait.
        /// </summary>
        public LerpHandler_Float lerper;
        newButtonBase GoToSocialSignInButton;

        public SignInMessageManager(SubPanelState state, bool serverNotConnected, PanelBase rootPanel)
        {
            lerper = new LerpHandler_Float();

            message = new NotSignedInMessage(state, serverNotConnected);

            // With no server connection no button is created, so every later use checks it for
            // null.
            if (!serverNotConnected)
            {
                GoToSocialSignInButton = ButtonFactory.CreateNewButton(TextDB.GetText(StringID.GoToLoginPageButton), DefaultButtonLength.SMALL, ButtonFactory.BUTTON_LENGTH_SMALL);
                GoToSocialSignInButton.SetLocation(new Vector2(rootPanel.GetPanelCenterX(), rootPanel.GetPanelCenterY()));
            }
            else
            {
                rootPanel.SetHeaderText(TextDB.GetText(StringID.Waiting));
            }

            // The header back button is enabled in both cases, so the panel can always be left.
            rootPanel.SetHeaderBackButtonActive(true);

            SetPositionsOnRotate(rootPanel);
        }

        public bool LerpComplete()
        {
            // This is an exact comparison, true only once the lerp value equals exactly 1.
            return lerper.Value == 1;
        }


        public void UpdateSignInMessageManager(Player player, float DeltaTime, Vector2 offset, ref bool closePanel, out bool goToSignIn)
        {
            lerper.UpdateLerpHandler(DeltaTime);

            goToSignIn = false;

            if (Orientation.IsLandscape)
            {
                offset.Y += Sengine.ReferenceScreenRes.Y * lerper.Value;
            }
            else
            {
                offset.X += Sengine.ReferenceScreenRes.X * lerper.Value;
            }
   
            if (GoToSocialSignInButton != null)
            {
                GoToSocialSignInButton.Update(DeltaTime);

                if (GoToSocialSignInButton.CheckTouch(player, offset, true))
                {
                    goToSignIn = true;
                    // Starts the slide-out from 0 to 1 on the same frame that goToSignIn is
                    // reported.
                    lerper.SetLerp(true, 0f, 1f, 3f);
                }
            }
            
        }

        public void DrawSignInMessageManager(Vector2 offset, SpringFont springfont, SpriteBatch spritebatch)
        {
            if( Orientation.IsLandscape )
            {
                offset.Y += Sengine.ReferenceScreenRes.Y * lerper.Value;
            }
            else
            {
                offset.X += Sengine.ReferenceScreenRes.X * lerper.Value;
            }
            message.DrawNotSignedInMessage(offset, springfont, spritebatch);

            if (GoToSocialSignInButton != null)
            {
                GoToSocialSignInButton.DrawButtonBase(offset, springfont, spritebatch);

            }
        }

        public void SetPositionsOnRotate(PanelBase rootPanel)
        {
            message.SetPositionsOnRotate(rootPanel);

            if (GoToSocialSignInButton != null)
            {
                GoToSocialSignInButton.SetPositionsOnRotate();
            }
        }
    }
}
