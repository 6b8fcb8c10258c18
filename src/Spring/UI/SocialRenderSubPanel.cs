/*
 * Shows one social page at a time beside the main panel (login, display name, friends, add
 * friends, friend code, cloud save, about), driven by a static state machine. ChangeSubPanelState
 * only records a pending nextState and a force flag. Each UpdateSocialRenderSubPanel sees the
 * pending state: in landscape it slides the panel off to lerp value 1 and then calls RefreshPanel;
 * in portrait it calls RefreshPanel at once. RefreshPanel builds a new manager for the page, or
 * redirects to the login page with a sign-in message, then slides the panel back in. Update, Draw
 * and SetPositionsOnRotate each dispatch on currentState to that page's manager.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Player;
using Spring.Comms;
using Spring.UI.Panel;
using Spring.UI.Panel.MainPanel;
using Spring.UI.Panel.SubPanel.AddFriendsFromSocial;
using Spring.UI.Panel.SubPanel.CloudSave;
using Spring.UI.Panel.SubPanel.DisplayName;
using Spring.UI.Panel.SubPanel.FriendCode;
using Spring.UI.Panel.SubPanel.Friends;
using Spring.UI.Panel.SubPanel.MustSignInMessage;
using Spring.UI.Panel.SubPanel.SocialLoginStatus;
using Spring.UI.Popup;
using BrasaVel;
using System;

namespace Spring.UI
{
    class SocialRenderSubPanel : PanelBase
    {
        /// <summary>
        /// The base position and size are replaced right away, because RefreshPanel ends by calling
        /// SetPositionsOnRotate.
        /// </summary>
        public SocialRenderSubPanel(SocialManagerMain socialmanager) : base("", false, new Vector2(SpringUI_Main.Paddings[2] + SpringUI_Main.MainPanelWidth + SpringUI_Main.SubPanelWidth * 0.5f, SpringUI_Main.Paddings[0]), SpringUI_Main.SubPanelWidth, Sengine.ReferenceScreenRes.Y - SpringUI_Main.Paddings[0] - SpringUI_Main.Paddings[1])
        {
            lerper = new LerpHandler_Float();
            // A value of 1 means the panel is offset by one full SubPanelWidth. RefreshPanel then
            // calls LerpOn, which slides it from 1 to 0.
            lerper.Value = 1;

            // The constructor opens the login page first.
            nextState = SubPanelState.SOCIAL_LOGIN;
            RefreshPanel(socialmanager);

            lerpingOff = false;
            signInMessageActive = false;
        }

        public static void ChangeSubPanelState(SubPanelState state, bool forceChange = false)
        {
            // In portrait every request is forced, so choosing the page that is already shown
            // still rebuilds it.
            if(!Orientation.IsLandscape)
            {
                forceChange = true;
            }

            if(!forceChange && state == currentState)
            {
                //do nothing
                return;
            }

            // Set before the range check, so a COUNT request leaves nextState as it was but still
            // raises the force flag.
            ForceRefreshPanel = true;

            if ((int)state < (int)SubPanelState.COUNT)
            {
                nextState = state;
            }
        }

        public SubPanelState GetState()
        {
            return currentState;
        }

        /// <summary>
        /// Same slide as LerpOff, but lerpingOff stays false, so reaching 1 here does not trigger a
        /// refresh.
        /// </summary>
        public void Hide()
        {
            lerper.SetLerp(false, 0, 1, 3);
        }

        private void LerpOff()
        {
            lerper.SetLerp(false, 0, 1, 3);
            lerpingOff = true;
        }

        private void LerpOn()
        {
            lerper.SetLerp(false, 1, 0, 3);
            lerpingOff = false;
        }

        private void RefreshPanel(SocialManagerMain socialmanager)
        {
            // Consuming the request resets nextState to COUNT, so the update loop does not refresh
            // again until a new request arrives.
            currentState = nextState;
            nextState = SubPanelState.COUNT;
            signInMessageActive = false;

            bool mustSignIn = false;
            // Login, cloud save and about pages open without any sign-in check.
            if (currentState != SubPanelState.SOCIAL_LOGIN
                && currentState != SubPanelState.CLOUD_SAVE
                && currentState != SubPanelState.ABOUT)
            {
                SocialType bestSocialType = SocialManagerMain.GetBestSocialTypeForThisPlatform();

                //has social login on this platform
                Boolean haveSocialLoginOnThisPlatform = false;
                Boolean haveTermsAndConditionsAccepted = false;
                // The second out value comes from the Facebook pair. On every page except add
                // friends, either the platform pair or the Facebook pair is enough to pass.
                socialmanager.GetUser().GetThisSocialPair(bestSocialType, out haveSocialLoginOnThisPlatform);

                socialmanager.GetUser().GetThisSocialPair(SocialType.Facebook, out haveTermsAndConditionsAccepted);

                // Add friends needs an active Facebook sign-in from GetIsSignedIn, not just a
                // stored pair.
                if (currentState == SubPanelState.ADD_FRIENDS_LIST)
                {
                    bool signedInToFacebook = socialmanager.GetIsSignedIn(SocialType.Facebook);
                    if (!signedInToFacebook)
                    {
                        mustSignIn = true;
                    }
                }
                else //any other human connection feature requires social login on this platform
                {
                    if (!haveSocialLoginOnThisPlatform && !haveTermsAndConditionsAccepted)
                    {
                        mustSignIn = true;
                    }
                }
            }
            if (mustSignIn)
            {
                // The message manager gets the requested state, while currentState is switched to
                // SOCIAL_LOGIN so the login page is built under the message.
                signInMessageManager = new SignInMessageManager(currentState, false, this);
                signInMessageActive = true;

                loginManager = new SocialLoginStatusManager(socialmanager, this);
                currentState = SubPanelState.SOCIAL_LOGIN;
            }
            else if (
                currentState != SubPanelState.SOCIAL_LOGIN
                && currentState != SubPanelState.CLOUD_SAVE
                && currentState != SubPanelState.ABOUT
                && !SpringCommManager.Singleton.ConnectedToServer
                && !DebugFlags.SkipServer
                )
            {
                // Same redirect as the sign-in case, but with the flag true. It applies when the
                // server is not connected, unless DebugFlags.SkipServer is set.
                signInMessageManager = new SignInMessageManager(currentState, true, this);
                signInMessageActive = true;

                loginManager = new SocialLoginStatusManager(socialmanager, this);
                currentState = SubPanelState.SOCIAL_LOGIN;
            }
            else
            {
                // Each refresh builds a new manager, so page state is not kept between visits.
                // States with no case here, such as SIGN_IN_MESSAGE, build nothing.
                switch (currentState)
                {
                    case SubPanelState.SOCIAL_LOGIN:

                        loginManager = new SocialLoginStatusManager(socialmanager, this);
                        break;
                    case SubPanelState.DISPLAY_NAME:
                        displayNameManager = new DisplayNameManager(socialmanager.GetUser(), this);
                        break;
                    case SubPanelState.FRIENDS_LIST:
                        friendsListManager = new FriendsListManager(socialmanager.GetUser(), this);
                        break;
                    case SubPanelState.ADD_FRIENDS_LIST:
                        addFriendsManager = new AddFriendsManager(socialmanager, this);
                        break;
                    case SubPanelState.FRIEND_CODE:
                        friendCodeManager = new FriendCodePageManager(socialmanager, this);
                        break;
                    case SubPanelState.CLOUD_SAVE:
                        cloudSaveManager = new GameCloudSaveManager(socialmanager, this);
                        break;
                    case SubPanelState.ABOUT:
                        aboutusmanager = new OurGames.AboutUsManager(this);
                        break;
                }
            }

            // The new manager is positioned before the slide-in starts.
            SetPositionsOnRotate();
            LerpOn();
        }

        public void UpdateSocialRenderSubPanel(Player player, SocialManagerMain socialmanager, float DeltaTime, Vector2 portraitOffset, ref bool backButtonPressed)
        {
            // The lerper advances first, so the checks below see this frame's slide value.
            lerper.UpdateLerpHandler(DeltaTime);
            bool exit = false;

            if(!Orientation.IsLandscape)
            {
                // In portrait the sub panel lives one full reference screen width to the right.
                portraitOffset.X += Sengine.ReferenceScreenRes.X;
            }
            
            // A pending state exists when nextState is not COUNT; requests made during a slide-off
            // wait until RefreshPanel has consumed the current one.
            if (!lerpingOff && nextState != SubPanelState.COUNT)
            {
                // A request for the page already shown refreshes it only when forced.
                if (nextState != currentState || ForceRefreshPanel)
                {
                    if(Orientation.IsLandscape)
                    { 
                        LerpOff();
                    }
                    else
                    {
                        RefreshPanel(socialmanager);
                    }

                    ForceRefreshPanel = false;
                }
            }

            // The rebuild waits until the slide-off has reached exactly 1. RefreshPanel's LerpOn
            // then clears lerpingOff and slides back in.
            if (Orientation.IsLandscape && lerpingOff && lerper.Value == 1)
            {
                RefreshPanel(socialmanager);
            }

            // x = value × SubPanelWidth + offset: value 0 puts the panel in place, value 1 pushes
            // it a full panel width right.
            Vector2 TopLeftOfDragZone = new Vector2(lerper.Value * SpringUI_Main.SubPanelWidth, 0) + portraitOffset;
            UpdatePanel(player, DeltaTime, TopLeftOfDragZone, out exit, ref backButtonPressed);

            // The panel frame is updated this frame, but page input is skipped while a popup is
            // shown.
            if(PopupQueueManager.Singleton.PopupActive())
            {
                return;//exit update early due to popup allowing one message at a time. we should not update any more ui
            }

            switch (currentState)
            {
                case SubPanelState.SOCIAL_LOGIN:
                    // The message takes input until its own lerp completes; after that the login
                    // page underneath receives updates.
                    if (signInMessageActive)
                    {
                        bool finished = false;
                        signInMessageManager.UpdateSignInMessageManager(player, DeltaTime, TopLeftOfDragZone, ref exit, out finished);
                        if (signInMessageManager.LerpComplete())
                        {
                            signInMessageActive = false;
                        }

                    }
                    else
                    {
                        loginManager.UpdateSocialLoginStatusManager(player, socialmanager, this, DeltaTime, TopLeftOfDragZone, ref exit);
                    }
                    break;
                case SubPanelState.DISPLAY_NAME:
                    displayNameManager.UpdateDisplayNameManager(player, socialmanager, this, DeltaTime, TopLeftOfDragZone, ref exit);
                    break;
                case SubPanelState.FRIENDS_LIST:
                    friendsListManager.UpdateFriendsListManager(player, socialmanager, this, DeltaTime, TopLeftOfDragZone, ref exit);
                    break;
                case SubPanelState.ADD_FRIENDS_LIST:
                    addFriendsManager.UpdateAddFriendsManager(player, socialmanager, this, DeltaTime, TopLeftOfDragZone, ref exit);
                    break;
                case SubPanelState.FRIEND_CODE:
                    friendCodeManager.UpdateFriendCodePageManager(player, socialmanager, this, DeltaTime, TopLeftOfDragZone, ref exit);
                    break;
                case SubPanelState.CLOUD_SAVE:
                    cloudSaveManager.UpdateGameCloudSaveManager(player, socialmanager, this, DeltaTime, TopLeftOfDragZone, ref exit);
                    break;
                case SubPanelState.ABOUT:
                    aboutusmanager.UpdateAboutUsManager(player, DeltaTime, this);
                    break;
            }

            //exited out
            if (exit)
            {
                // When exit is set, landscape falls back to the login page, while portrait passes
                // COUNT to SpringUI_Main.
                if(Orientation.IsLandscape)
                { 
                    SpringUI_Main.Instance.ChangeState(SubPanelState.SOCIAL_LOGIN);
                }
                else
                {
                    SpringUI_Main.Instance.ChangeState(SubPanelState.COUNT);
                }
            }
        }

        public void DrawSocialRenderSubPanel(SpriteBatch spritebatch, SpringFont springfont, Texture2D TRCSpriteSheet, Vector2 portraitOffset)
        {
            // In landscape the drawn position uses only the slide value; portraitOffset is added
            // only in portrait, after its screen-width shift.
            Vector2 TopLeftOfDragZone = new Vector2(lerper.Value * SpringUI_Main.SubPanelWidth, 0);

            if (!Orientation.IsLandscape)
            {
                portraitOffset.X += SEngine.Sengine.ReferenceScreenRes.X;
                TopLeftOfDragZone += portraitOffset;
            }

            DrawPanelFrame(TopLeftOfDragZone, spritebatch);

            switch (currentState)
            {
                case SubPanelState.SOCIAL_LOGIN:
                    Vector2 offsetToUse = TopLeftOfDragZone;
                    if (signInMessageActive)
                    {
                        signInMessageManager.DrawSignInMessageManager(offsetToUse, springfont, spritebatch);

                        // The login page is pushed down (landscape) or right (portrait) by screen
                        // size × (1 − message lerp value). For example, a value of 0.25 pushes it
                        // 75% of the screen away, and 1 leaves it in place.
                        if(Orientation.IsLandscape)
                        {
                            offsetToUse.Y += Sengine.ReferenceScreenRes.Y * (1.0f - signInMessageManager.lerper.Value);
                        }
                        else
                        {
                            offsetToUse.X += Sengine.ReferenceScreenRes.X * (1.0f - signInMessageManager.lerper.Value);
                        }
                    }
                    loginManager.DrawSocialLoginStatusManager(offsetToUse, TRCSpriteSheet, springfont, spritebatch, this);
                    break;
                case SubPanelState.DISPLAY_NAME:
                    displayNameManager.DrawDisplayNameManager(TopLeftOfDragZone, springfont, spritebatch, this);
                    break;
                case SubPanelState.FRIENDS_LIST:
                    friendsListManager.DrawFriendsListManager(TopLeftOfDragZone, springfont, spritebatch, this);
                    break;
                case SubPanelState.ADD_FRIENDS_LIST:
                    addFriendsManager.DrawAddFriendsManager(TopLeftOfDragZone, springfont, spritebatch, this);
                    break;
                case SubPanelState.FRIEND_CODE:
                    friendCodeManager.DrawFriendCodePageManager(TopLeftOfDragZone, TRCSpriteSheet, springfont, spritebatch);
                    break;
                case SubPanelState.CLOUD_SAVE:
                    cloudSaveManager.DrawGameCloudSaveManager(TopLeftOfDragZone, TRCSpriteSheet, springfont, spritebatch);
                    break;
                case SubPanelState.ABOUT:
                    aboutusmanager.DrawAboutUsManager(TopLeftOfDragZone, TRCSpriteSheet, springfont, spritebatch);
                    break;

            }

            // The header is drawn last so it sits above the page content.
            DrawPanelHeader(TopLeftOfDragZone, springfont, spritebatch);
        }

        public void SetPositionsOnRotate()
        {
            // Height fills the screen minus Paddings[0] and Paddings[1]. Centre X is to the right
            // of the main panel in landscape, and at the left padding in portrait, where the
            // whole-screen shift is supplied by the offset.
            float newHeight = Sengine.ReferenceScreenRes.Y - SpringUI_Main.Paddings[0] - SpringUI_Main.Paddings[1];
            Vector2 Centre = Vector2.Zero;
            if(Orientation.IsLandscape)
            { 
                Centre.X = SpringUI_Main.MainPanelWidth + SpringUI_Main.SubPanelWidth * 0.5f + SpringUI_Main.Paddings[2];
                Centre.Y = SpringUI_Main.Paddings[0] + newHeight * 0.5f;
            }
            else
            {
                Centre.X = SpringUI_Main.Paddings[2] + SpringUI_Main.SubPanelWidth * 0.5f;
                Centre.Y = SpringUI_Main.Paddings[0] + newHeight * 0.5f;
            }

            base.SetPositionsOnRotate(Centre, SpringUI_Main.SubPanelWidth, newHeight);

            // Only the current page's manager is repositioned; ABOUT has no case here.
            switch (currentState)
            {
                case SubPanelState.SOCIAL_LOGIN:
                    loginManager.SetPositionsOnRotate(this);
                    break;
                case SubPanelState.DISPLAY_NAME:
                    displayNameManager.SetPositionsOnRotate(this);
                    break;
                case SubPanelState.FRIENDS_LIST:
                    friendsListManager.SetPositionsOnRotate();
                    break;
                case SubPanelState.ADD_FRIENDS_LIST:
                    addFriendsManager.SetPositionsOnRotate(this);
                    break;
                case SubPanelState.FRIEND_CODE:
                    friendCodeManager.SetPositionsOnRotate(this);
                    break;
                case SubPanelState.CLOUD_SAVE:
                    cloudSaveManager.SetPositionsOnRotate();
                    break;
                case SubPanelState.SIGN_IN_MESSAGE:
                    signInMessageManager.SetPositionsOnRotate(this);
                    break;
            }

        }

        /// <summary>
        /// Static so that the static ChangeSubPanelState can reach them; they are shared by every
        /// instance. COUNT means "no page" or "no pending request".
        /// </summary>
        private static SubPanelState currentState = SubPanelState.COUNT;
        private static SubPanelState nextState = SubPanelState.COUNT;
        private static bool ForceRefreshPanel = false;
        private LerpHandler_Float lerper;
        /// <summary>
        /// True only from LerpOff until the RefreshPanel it leads to.
        /// </summary>
        private bool lerpingOff;
        /// <summary>
        /// True while the sign-in message overlays the login page.
        /// </summary>
        private bool signInMessageActive;

        /// <summary>
        /// Only the manager for currentState is rebuilt and used; managers from pages visited
        /// earlier stay referenced but are not updated.
        /// </summary>
        private SocialLoginStatusManager loginManager;
        private FriendCodePageManager friendCodeManager;
        private DisplayNameManager displayNameManager;
        private FriendsListManager friendsListManager;
        private AddFriendsManager addFriendsManager;
        private OurGames.AboutUsManager aboutusmanager;
        private GameCloudSaveManager cloudSaveManager;
        private SignInMessageManager signInMessageManager;
    }
}
