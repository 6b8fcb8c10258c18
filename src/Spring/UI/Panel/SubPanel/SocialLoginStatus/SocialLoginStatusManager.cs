/*
 * Runs the social login page of a PanelBase: three category holders (game services, linked games
 * and community links) stacked top to bottom, plus a linked-game detail view that slides in beside
 * them. A float lerp drives the slide. Its value times the reference screen width in portrait, or
 * height in landscape, offsets both the lists and the detail view. A press on a linked-game icon
 * builds the detail view and starts the slide. A close request while the view is open slides back
 * instead of closing the panel. The header's back button follows orientation and the detail view's
 * state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Player;
using Spring.Comms;
using Spring.UI.Localization;
using Spring.UI.Panel.SubPanel.LinkedGameInfo;
using Spring.UI.Panel.SubPanel.SignInInfo;
using BrasaVel;

namespace Spring.UI.Panel.SubPanel.SocialLoginStatus
{
    class SocialLoginStatusManager
    {
        SocialLoginCategoryHolder socialLoginIcons;
        SocialLoginCategoryHolder linkGamesIcons;
        SocialLoginCategoryHolder socialMediaIcons;

        //extra stuff
        SignInInfoManager signInInfo;

        LinkedGameManager linkedGameManager;

        LerpHandler_Float lerper;

        string PixID;
        public SocialLoginStatusManager(SocialManagerMain socialmanager, PanelBase rootPanel)
        {
            lerper = new LerpHandler_Float();
            PixID = "";
            bool pair;
            var pix = socialmanager.GetUser().GetThisSocialPair(SocialType.Selvanex, out pair);
            if (pair)
                PixID = pix.UID;
            socialLoginIcons = new SocialLoginCategoryHolder(TextDB.GetText(StringID.GameServices), SocialLoginCategories.SOCIAL, socialmanager,rootPanel.GetPanelSize().X);
            linkGamesIcons = new SocialLoginCategoryHolder(TextDB.GetText(StringID.LinkedGames), SocialLoginCategories.GAMES, socialmanager, rootPanel.GetPanelSize().X);
            socialMediaIcons = new SocialLoginCategoryHolder(TextDB.GetText(StringID.ConnectWithUs), SocialLoginCategories.SOCIALMEDIA, socialmanager, rootPanel.GetPanelSize().X);

            // LinkedGameManager's offset and active flag are static, so they are reset here to
            // keep an earlier page's state from carrying over.
            LinkedGameManager.Offset = Vector2.Zero;
            LinkedGameManager.LinkedGameManagerActive = false;
            
            rootPanel.SetHeaderText(TextDB.GetText(StringID.SocialLoginButton));
            // In portrait the back button shows on the main list too; in landscape it shows only
            // while the detail view is open.
            if (Orientation.IsLandscape)
            {
                rootPanel.SetHeaderBackButtonActive(false);
            }
            else
            {
                rootPanel.SetHeaderBackButtonActive(true);
            }
        }

        public void UpdateSocialLoginStatusManager(Player player, SocialManagerMain socialmanager, PanelBase rootPanel, float DeltaTime, Vector2 Offset, ref bool ClosePanel)
        {
            // A close request while the detail view is active and the slide is away from 0 is
            // consumed here: the flag is cleared and the slide reversed, so only the detail view
            // closes.
            if (ClosePanel && lerper.Value != 0 && LinkedGameManager.LinkedGameManagerActive)//deactivate
            {
                ClosePanel = false;
                // The two end values are swapped relative to the SetLerp call that opens the
                // detail view.
                lerper.SetLerp(false, -1, 0, 3);
                LinkedGameManager.LinkedGameManagerActive = false;
                if (Orientation.IsLandscape)//actiavted again above
                {
                    rootPanel.SetHeaderBackButtonActive(false);
                }
            }
            // The lerp advances before offsets are computed, so this frame's hit tests use the
            // updated slide position.
            lerper.UpdateLerpHandler(DeltaTime);

            Vector2 lerpedOffset = new Vector2();
            // A lerp value of -0.5 shifts the content by half the reference width in portrait, or
            // half the reference height in landscape.
            if (!Orientation.IsLandscape)
                lerpedOffset.X = lerper.Value * Sengine.ReferenceScreenRes.X;
            else
                lerpedOffset.Y = lerper.Value * Sengine.ReferenceScreenRes.Y;

            var buttonHUD_iconpressed = SocialType.None;
            var buttonHUD_gameiconpressed = SocialType.None;

            // Only linkGamesIcons writes buttonHUD_iconpressed, the one value checked below; the
            // other two holders write into a separate variable.
            socialLoginIcons.UpdateSocialLoginCategoryHolder(player, socialmanager, DeltaTime, Offset + lerpedOffset, out buttonHUD_gameiconpressed);
            linkGamesIcons.UpdateSocialLoginCategoryHolder(player, socialmanager, DeltaTime, Offset + lerpedOffset, out buttonHUD_iconpressed);
            socialMediaIcons.UpdateSocialLoginCategoryHolder(player, socialmanager, DeltaTime, Offset + lerpedOffset, out buttonHUD_gameiconpressed);

            if (buttonHUD_iconpressed != SocialType.None)
            {
                // A new detail view is built on every linked-game press, replacing any earlier
                // one.
                linkedGameManager = new SubPanel.LinkedGameInfo.LinkedGameManager(buttonHUD_iconpressed, socialmanager, rootPanel.GetPanelCenterX());
                lerper.SetLerp(false, 0, -1, 3);
                rootPanel.SetHeaderBackButtonActive(true);
            }
            if (LinkedGameManager.LinkedGameManagerActive)
            {
               
                // The detail view can set ClosePanel itself; here that request becomes the slide
                // back instead of being passed up to the caller.
                linkedGameManager.UpdateLinkedGameManager(player, DeltaTime, Offset + lerpedOffset, ref ClosePanel);
                if (ClosePanel)
                {
                    lerper.SetLerp(false, -1, 0, 3);
                    ClosePanel = false;
                    if (Orientation.IsLandscape)//actiavted again above
                    {
                        rootPanel.SetHeaderBackButtonActive(false);
                    }
                }
            }
        }
        public void DrawSocialLoginStatusManager(Vector2 Offset, Texture2D spritesheet, SpringFont springFont, SpriteBatch spriteBatch, PanelBase rootPanel)
        {
            Vector2 lerpedOffset = Offset;
            if (!Orientation.IsLandscape)
                lerpedOffset.X += lerper.Value * Sengine.ReferenceScreenRes.X;
            else
                lerpedOffset.Y += lerper.Value * Sengine.ReferenceScreenRes.Y;

            socialLoginIcons.DrawSocialLoginCategoryHolder(lerpedOffset, springFont, spriteBatch, rootPanel);
            linkGamesIcons.DrawSocialLoginCategoryHolder(lerpedOffset, springFont, spriteBatch, rootPanel);
            socialMediaIcons.DrawSocialLoginCategoryHolder(lerpedOffset, springFont, spriteBatch, rootPanel);
            // The detail view keeps being drawn after it closes; only the lerped offset moves it
            // in and out of view.
            if (linkedGameManager != null)
            {
                linkedGameManager.DrawLinkedGameManager(lerpedOffset, springFont, spriteBatch);
            }
        }

        public void SetPositionsOnRotate(PanelBase rootPanel)
        {
            if (Orientation.IsLandscape)
            {
                rootPanel.SetHeaderBackButtonActive(false);
            }
            else
            {
                rootPanel.SetHeaderBackButtonActive(true);
            }
            // Order matters: each holder must be laid out before its Height is read, and the third
            // holder sits below the sum of the first two heights.
            socialLoginIcons.SetPositionsOnRotate(rootPanel, 0);
            linkGamesIcons.SetPositionsOnRotate(rootPanel, socialLoginIcons.GetSocialLoginCategoryHeight());
            socialMediaIcons.SetPositionsOnRotate(rootPanel, socialLoginIcons.GetSocialLoginCategoryHeight() + linkGamesIcons.GetSocialLoginCategoryHeight());
        }

    }
    /// <summary>
    /// COUNT has no case in the holder's switch, so a holder built with it gets a heading and no
    /// icons.
    /// </summary>
    enum SocialLoginCategories
    {
        SOCIAL,
        GAMES,
        SOCIALMEDIA,
        COUNT
    }
}
