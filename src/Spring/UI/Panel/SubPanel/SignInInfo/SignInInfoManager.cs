/*
 * Assembles the linked-game info view from a social icon, its text and one action button. The text
 * decides the button's label and whether the button is shown and touchable. A touch opens a store
 * link chosen from the icon's social type, unless the account is ready to unlock, in which case
 * nothing happens here. UpdateSignInInfoManager returns false on every path. Layout is only set in
 * SetPositionsOnRotate, which LinkedGameManager calls from its constructor.
 */
using SEngine;
using SEngine.Player;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.Comms;
using Spring.UI.Localization;
using Spring.UI.Panel.SubPanel.SocialLoginStatus;
using BrasaVel;

namespace Spring.UI.Panel.SubPanel.SignInInfo
{
    class SignInInfoManager
    {
        SocialIcon Icon;
        TextStuff Text;
        LinkedAccountButtons LinkedButtons;
        
        public SignInInfoManager(SocialType type, SocialManagerMain socialmanager )
        {
            Icon = new SocialIcon(type, socialmanager);
            Text = new TextStuff(socialmanager, type);
            // The button label is fixed here from IsReadyToUnlock; a later change to that value
            // does not relabel it.
            LinkedButtons = new LinkedAccountButtons(Text.IsReadyToUnlock);
        }

        public bool UpdateSignInInfoManager(Player player, float deltaTime, Vector2 offset)
        {

            if (LinkedButtons.UpdateLinkedAccountButtons(player, deltaTime, offset, Text.HasButton))
            {
                if (!Text.IsReadyToUnlock)
                {
                    OpenAppStore();
                } 
            }
            
            return false;
        }

        public void DrawSignInInfoManager(Vector2 offset, SpringFont springfont, SpriteBatch spritebatch)
        {
            
            // The icon is drawn last, so it appears on top of the text and the button.
            Text.DrawTextStuff(offset, springfont, spritebatch);

            LinkedButtons.DrawLinkedAccountButtons(offset, springfont, spritebatch, Text.HasButton);

            Icon.DrawSocialIcon(offset, spritebatch);
        }

        void OpenAppStore()
        {
            // Social types other than the four listed keep this default home link.
            ExternalLinks link = SEngine.ExternalLinks.Linkhome;

            SocialType type = Icon.GetSocialType();

            switch (type)
            {
                case SocialType.GooglePlus:
                    link = SEngine.ExternalLinks.LinkGooglePlus;
                    break;

                case SocialType.CampaignClicker:
                    link = SEngine.ExternalLinks.LinkCCAnd;
                    break;

                case SocialType.DesertIslandFishing:
                    link = SEngine.ExternalLinks.LinkDIF;
                    break;

                case SocialType.TinyDiceDungeons:
                    link = SEngine.ExternalLinks.LinkDice;
                    break;
            }

            AppStoreLinker.OpenAppStore(link,false);
        }

        public void SetPositionsOnRotate( float x )
        {
            LinkedButtons.SetPositionsOnRotate(x);
            Text.SetPositionsOnRotate(x);

            // Portrait adds 90 times the multiplier minus 90. For example, a multiplier of 1.2
            // moves the icon down by 18 to 503, and a multiplier of 1 leaves it at 485.
            Icon.vLocation.Y = 485;

            if( Orientation.IsLandscape == false )
            {
                float offset = 90;
                Icon.vLocation.Y += (Sengine.UltraWideSreenUpwardsMultiplier * offset) - offset;
                
            }

            // The scale is derived from 5 for the current rotation, then reduced by the Y
            // screen-ratio multiplier. Alpha and colours are reset to fully opaque white on every
            // layout pass.
            Icon.scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(5f, false);
            Icon.scale *= Sengine.ScreenRationReductionMultiplier.Y;
            Icon.vLocation.X = x;
            Icon.SetAlpha(1f);
            Icon.SetAllColours(Vector3.One);
        }
    }
}
