/*
 * Hosts a SignInInfoManager placed one full reference screen away from the caller's offset: to the
 * right in portrait, below in landscape. The static LinkedGameManagerActive flag and Offset are
 * shared by every instance, and each constructor resets them. UpdateLinkedGameManager forwards
 * input only while the flag is set. The first time the inner manager reports true, it raises Back
 * and clears the flag. Drawing does not check the flag.
 */
using SEngine;
using SEngine.Player;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.Comms;
using Spring.UI.Panel.SubPanel.SignInInfo;
using BrasaVel;

namespace Spring.UI.Panel.SubPanel.LinkedGameInfo
{
    class LinkedGameManager
    {
        SignInInfoManager SignInInfo;
        static internal bool LinkedGameManagerActive;
        static internal Vector2 Offset;
        /// <summary>
        /// Once set, Exiting stays true, so this instance raises Back at most once, even if a newer
        /// instance sets the shared flag back to true.
        /// </summary>
        bool Exiting;
        SocialType Type;

        Vector2 LocalOffset;

        public LinkedGameManager(SocialType type, SocialManagerMain socialmanager, float frameCenterX )
        {
            Exiting = false;

            Offset = Vector2.Zero;
            LinkedGameManagerActive = true;
            SignInInfo = new SignInInfoManager(type, socialmanager);
            SetPositionsOnRotate( frameCenterX );
        }

        public void UpdateLinkedGameManager(Player player, float deltaTime, Vector2 offset, ref bool Back)
        {
            if (LinkedGameManagerActive)
            {
                // Portrait shifts by the reference screen width and landscape by its height.
                // DrawLinkedGameManager applies the same shift, so touch areas line up with what
                // is drawn.
                if (!Orientation.IsLandscape)
                {
                    offset.X += Sengine.ReferenceScreenRes.X;
                }
                else
                {
                    offset.Y += Sengine.ReferenceScreenRes.Y;
                }

                bool YesScheme = SignInInfo.UpdateSignInInfoManager(player, deltaTime, offset);

                if (YesScheme && !Exiting)
                {
                    Exiting = true;
                    Back = true;
                    LinkedGameManagerActive = false;
                }
                
            }
        }

        public void DrawLinkedGameManager(Vector2 offset, SpringFont springfont, SpriteBatch spritebatch )
        {
            if (!Orientation.IsLandscape)
            {
                offset.X += Sengine.ReferenceScreenRes.X;
            }
            else
            {
                offset.Y += Sengine.ReferenceScreenRes.Y;
            }

            SignInInfo.DrawSignInInfoManager(offset, springfont, spritebatch);
        }

        public void SetPositionsOnRotate(float centerX)
        {
            SignInInfo.SetPositionsOnRotate(centerX);
        }
    }
}
