/*
 * Groups a category heading with a row of SocialIcons and routes their presses to sign-in, server
 * lookups or a browser link. The constructor picks icons by category. SOCIAL gets the running OS's
 * platform service, Facebook when listed in LinkedSocialLogins, and Selvanex. GAMES gets one icon
 * per linked game account, and SOCIALMEDIA gets Discord. Each update hit-tests every icon, acts on
 * presses, then resyncs each icon's lit state with the social manager. SetPositionsOnRotate lays
 * the row out and records Height, which the caller reads to stack the next category below.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Player;
using Spring.Comms;
using Spring.UI.Localization;
using Spring.UI.Panel.SubPanel.SignInInfo;
using BrasaVel;

namespace Spring.UI.Panel.SubPanel.SocialLoginStatus
{
    class SocialLoginCategoryHolder
    {
        SocialLoginCategoryHeader Header;

        List<SocialIcon> Icons;

        /// <summary>
        /// Set only by SetPositionsOnRotate, so it reads 0 until the first layout.
        /// </summary>
        float Height;
        public SocialLoginCategoryHolder(string headerText, SocialLoginCategories category, SocialManagerMain socialmanager,float width)
        {
            Header = new SocialLoginCategoryHeader(headerText,width);

            Icons = new List<SocialIcon>();

            switch (category)
            {
                case SocialLoginCategories.SOCIAL:
                    AddLocalPlatformGameServiceIcon(socialmanager);
                    AddFacebookIcon(socialmanager);
                    AddSelvanexIcon(socialmanager);
                    break;
                case SocialLoginCategories.GAMES:
                    AddAldezoGamesIcon(socialmanager);
                    break;
                case SocialLoginCategories.SOCIALMEDIA:
                    AddDiscordIcon(socialmanager);
                    break;
                default:
                    break;
            }
        }
        void AddLocalPlatformGameServiceIcon(SocialManagerMain socialmanager)
        {
            // Only iOS and Android get a platform icon; on other platforms the SOCIAL row starts
            // with Facebook or Selvanex.
            switch (SEngine.Flags.GetActivePlatform())
            {
                case PlatformName.iOS:
                    var icon = new SocialIcon(SocialType.IOSGameCenter, socialmanager);
                    Icons.Add(icon);
                    break;
                case PlatformName.Android:
                    var googlePlayIcon = new SocialIcon(SocialType.GooglePlayServices, socialmanager);
                    Icons.Add(googlePlayIcon);
                    break;
                default:
                    break;
            }
        }
        void AddFacebookIcon(SocialManagerMain socialmanager)
        {
            if (SpringUI_Main.LinkedSocialLogins.Contains(SocialType.Facebook))
            {
                var icon = new SocialIcon(SocialType.Facebook, socialmanager);
                Icons.Add(icon);
            }
        }
        void AddSelvanexIcon(SocialManagerMain socialmanager)
        {
            var icon = new SocialIcon(SocialType.Selvanex, socialmanager);
            Icons.Add(icon);
        }
        void AddAldezoGamesIcon(SocialManagerMain socialmanager)
        {
            for (int i = 0; i < SpringUI_Main.LinkedGameAccountSocials.Count; i++)
            {
                var icon = new SocialIcon(SpringUI_Main.LinkedGameAccountSocials[i], socialmanager);
                Icons.Add(icon);
            }
        }
        void AddDiscordIcon(SocialManagerMain socialmanager)
        {
            var icon = new SocialIcon(SocialType.Discord, socialmanager);
            // Drawn at half scale and forced lit; the resync below only dims platform services and
            // Facebook, so Discord never goes dark.
            icon.scale *= .5f;
            icon.SetHasSocial(true);
            Icons.Add(icon);
        }
        public void UpdateSocialLoginCategoryHolder(Player player, SocialManagerMain socialmanager, float deltatime, Vector2 offset, out SocialType LinkedGameSocialPressed)
        {
            // Reset at the start of every update, so the out value is None unless a linked-game
            // icon is pressed in this call.
            LinkedGameSocialPressed = SocialType.None;
            for (int i = 0; i < Icons.Count; i++)
            {
                bool disableTouch = false;
                // Selvanex never takes presses, and Facebook stops taking them once linked.
                if (Icons[i].GetSocialType() == SocialType.Selvanex)
                {
                    disableTouch = true;
                }
                else if (Icons[i].GetSocialType() == SocialType.Facebook && Icons[i].GetHasSocial())
                {
                    disableTouch = true;
                }
                if (Icons[i].UpdateSocialIcon(player, deltatime, offset, disableTouch))
                {
                    if (Icons[i].GetSocialType() == SocialType.IOSGameCenter || Icons[i].GetSocialType() == SocialType.Facebook
                        || Icons[i].GetSocialType() == SocialType.GooglePlayServices|| Icons[i].GetSocialType() == SocialType.Selvanex)
                    {
                        // Platform services, Facebook and Selvanex sign in or open achievements
                        // directly.
                        DoButtonEvent(socialmanager, Icons[i].GetSocialType());
                    }
                    else if (SpringUI_Main.LinkedGameAccountSocials.Contains(Icons[i].GetSocialType()))
                    {
                        // A linked-game press is reported whether or not that game is linked yet;
                        // the status manager uses it to open the game's detail view.
                        LinkedGameSocialPressed = Icons[i].GetSocialType();
                        if (!Icons[i].GetHasSocial())
                        {
                            bool pixopair = false;
                            // For an unlinked game, the UID of the user's Selvanex pairing is sent
                            // to ask the server for an existing link; without that pairing nothing
                            // is requested.
                            var pixo = socialmanager.GetUser().GetThisSocialPair(SocialType.Selvanex, out pixopair);
                            if (pixopair)
                            {
                                socialmanager.TryToGetExisitingSocialFromServer(Icons[i].GetSocialType(), pixo.UID);
                            }

                        }
                    }
                    else if (Icons[i].GetSocialType() == SocialType.Discord)
                    {
                        AppStoreLinker.LaunchBrowser("https://discordapp.com/invite/example");
                    }
                }
                // The lit state is resynced on every update, so sign-ins and links completed
                // elsewhere show up without rebuilding the panel.
                if (!Icons[i].GetHasSocial())
                {
                    bool pair = false;
                    socialmanager.GetUser().GetThisSocialPair(Icons[i].GetSocialType(), out pair);
                    // Linked games light up on pairing alone; every other type also needs an
                    // active sign-in.
                    if (SpringUI_Main.LinkedGameAccountSocials.Contains(Icons[i].GetSocialType()))
                    {
                        if (pair)
                        {
                            Icons[i].SetHasSocial(true);
                        }
                    }
                    else if (pair && socialmanager.GetIsSignedIn(Icons[i].GetSocialType()))
                    {
                        Icons[i].SetHasSocial(true);
                    }
                }
                else //has this social
                {
                    // Only platform services and Facebook dim again on sign-out; once lit,
                    // Selvanex, linked games and Discord stay lit.
                    if (Icons[i].GetSocialType() == SocialType.GooglePlayServices || Icons[i].GetSocialType() == SocialType.Facebook || Icons[i].GetSocialType() == SocialType.IOSGameCenter)
                    {
                        if (!socialmanager.GetIsSignedIn(Icons[i].GetSocialType()))
                        {
                            Icons[i].SetHasSocial(false);
                        }
                    }
                }
            }
        }
        public void DrawSocialLoginCategoryHolder(Vector2 offset, SpringFont springfont, SpriteBatch spritebatch, PanelBase rootPanel)
        {
            // The header is skipped once it scrolls above the content start; the test adds its
            // full height to its centre Y.
            if (Header.vLocation.Y + Header.GetHeaderHeight() + offset.Y >= rootPanel.GetPanelStartY())
            {
                Header.DrawSocialLoginCategoryHeader(offset, springfont, spritebatch);
            }
            for (int i = 0; i < Icons.Count; i++)
            {
                // Icons are culled once their bottom edge (centre plus half the scaled height)
                // rises above the content start.
                if (Icons[i].vLocation.Y + Icons[i].DrawRect.Height * Icons[i].scale * .5f + offset.Y >= rootPanel.GetPanelStartY())
                {
                    Icons[i].DrawSocialIcon(offset, spritebatch);
                }
            }
        }
        /// <summary>
        /// Signs in when the type is unpaired, or paired but signed out. A paired, signed-in
        /// platform service instead opens its achievements. A paired, signed-in Facebook or
        /// Selvanex does nothing.
        /// </summary>
        void DoButtonEvent(SocialManagerMain socialmanager, SocialType type)
        {
            bool pair;
            socialmanager.GetUser().GetThisSocialPair(type, out pair);
            bool signedin = false;
            if (pair)
            {
                signedin = socialmanager.GetIsSignedIn(type);
                // A press on a paired Google Play icon clears its do-not-resign-in flag, so the
                // sign-in that may follow is allowed to run.
                if (type == SocialType.GooglePlayServices)//if tried to login again
                {
                    socialmanager.GetUser().DoNotTryToResignInToThis[(int)SocialType.GooglePlayServices] = false;//allow resiginin
                }

            }
            if (!pair || !signedin)
            {
                socialmanager.SignInTo(type, false);
            }
            else
            {
                if (type == SocialType.GooglePlayServices || type == SocialType.IOSGameCenter)
                {
                    socialmanager.Achievements.ShowAchievements(type);
                }
            }
        }
        //get parentpanel --> set locations for all
        public float GetSocialLoginCategoryHeight()
        {
            return Height;
        }
        public void SetPositionsOnRotate(PanelBase rootPanel, float extraYOffset)
        {
            Header.SetPositionsOnRotate(rootPanel, extraYOffset);

            //icons
            float iconbuttonPaddings = 18;

            // Icons run in one row from left to right, starting 18 units in from the panel's left
            // edge and 18 below the header.
            float x = rootPanel.GetPanelStartX() + iconbuttonPaddings;
            float y = rootPanel.GetPanelStartY() + extraYOffset + iconbuttonPaddings + Header.GetHeaderHeight();
            // Height ends as the tallest icon plus the header and two paddings: a 60 header and a
            // 20-high rect at scale 3 in portrait give 60 + 60 + 36 = 156; with no icons it stays
            // 0.
            Height = 0;
            for (int i = 0; i < Icons.Count; i++)
            {
                Icons[i].SetPositionsOnRotate(Icons[i].scale);
                // The X centre is the cursor plus half the scaled width: a 20-wide rect at scale 3
                // is centred 30 past the cursor, which then advances 60 + 18 = 78.
                Icons[i].vLocation.X = x + Icons[i].DrawRect.Width * .5f * Icons[i].scale;
                float ResMulti = 1;
                if (Orientation.IsLandscape)
                    ResMulti = Sengine.ScreenRatioUpwardsMultiplier.Y;

                // Only the vertical placement and height use ResMulti, which is 1 in portrait.
                Icons[i].vLocation.Y = y + Icons[i].DrawRect.Height * .5f * Icons[i].scale * ResMulti;
                x += iconbuttonPaddings + Icons[i].DrawRect.Width * Icons[i].scale;

                //height
               Height = System.Math.Max(Height, Header.GetHeaderHeight() + Icons[i].DrawRect.Height * Icons[i].scale * ResMulti + (iconbuttonPaddings * 2));
            }
        }
    }
}
