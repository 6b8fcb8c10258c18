/*
 * Builds and draws the header and description for one social type in the sign-in info panel. The
 * constructor checks whether the user already has a pair for that type and picks a header: the
 * sign-in text, or the linked text. It also maps the type to a display game name and chooses a
 * paragraph. A linked type gets success text, and a type that is not linked gets a download or
 * hint text and sets HasButton. SetPositionsOnRotate sets the scale and location inherited from
 * GameObject. DrawTextStuff uses those for the header, and adds ParagraphOffset to place the
 * description.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Spring.Comms;
using Spring.UI.Cell;
using Spring.UI.Generic;
using Spring.UI.Localization;
using Spring.UI.Themes;
using BrasaVel;

namespace Spring.UI.Panel.SubPanel.SignInInfo
{

    class TextStuff : GameObject
    {
        /// <summary>
        /// Description position relative to the header; SetPositionsOnRotate sets it to 60 units
        /// down.
        /// </summary>
        Vector2 ParagraphOffset;

        string Text;
        LinkAccountDescription Description;
        /// <summary>
        /// Read by SignInInfoManager to decide whether the link button updates and draws.
        /// </summary>
        public bool HasButton;
        public bool IsReadyToUnlock;

        /// <summary>
        /// IsReadyToUnlock is always false here, so LinkedAccountButtons always gets the store
        /// label from this class.
        /// </summary>
        public TextStuff(SocialManagerMain socialmanager, SocialType type)
        {
            IsReadyToUnlock = false;
            HasButton = false;

            UserData user = socialmanager.GetUser();
            // Set by GetThisSocialPair. It chooses both the header and the paragraph branch.
            bool AlreadyLinked = false;
            // Only the out flag is used; the returned pair is discarded.
            user.socialpaircontainer.GetThisSocialPair(type, out AlreadyLinked);

            Text = TextDB.GetText( StringID.SignInHeader );

            if (AlreadyLinked)
            {
                Text =  TextDB.GetText( StringID.GameLinkedHeader );
            }

            // "game" is used for any type without a case below.
            string textGameType = "game";

            // Maps the type to the name used in the formatted paragraph. GooglePlus sets a name
            // here, but its paragraphs come from dedicated strings and never use it.
            switch (type)
            {
                case SocialType.GooglePlus:
                    textGameType =  "The Last Vikings" ;
                    break;

                case SocialType.CampaignClicker:
                    textGameType =  "Campaign Clicker";
                    break;

                case SocialType.DesertIslandFishing:
                    textGameType =  "Desert Island Fishing";
                    break;

                case SocialType.TinyDiceDungeons:
                    textGameType =  "Tiny Dice Dungeon";
                    break;

                case SocialType.PixoCities:
                    textGameType = "PixoCities";
                    break;

                case SocialType.PrisonPlanet:
                    textGameType = "Prison Planet";
                    break;
                case SocialType.MosquitoZapper:
                    textGameType = "The Legend of Evil";
                    break;

                case SocialType.PixoSwap:
                    textGameType = "Tiny Decks & Dungeons";
                    break;
            }

            // Every branch below overwrites this.
            string ParagraphText = "";

            if (AlreadyLinked)
            {
                if (type == SocialType.GooglePlus)
                {
                    ParagraphText =  TextDB.GetText( StringID.VikingNowUnlocked);
                }
                else
                {
                    // textGameType is the single format argument, so the SuccessfulLink text
                    // supplies where the name appears.
                    ParagraphText =  string.Format( TextDB.GetText( StringID.SuccessfulLink), textGameType );
                }
            }
            else
            {
                // The button is offered only when the account is not yet linked.
                HasButton = true;

                if (type == SocialType.GooglePlus)
                {
                    ParagraphText =  TextDB.GetText( StringID.VikingHint );
                }
                else
                {
                    ParagraphText =  string.Format( TextDB.GetText ( StringID.DownloadToLink), textGameType);
                }
            }

            // Upper-casing happens after formatting, so game names inserted by string.Format are
            // capitalised too.
            if (Themes.CurrentTheme.RenderTextInCaps)
            {
                ParagraphText = ParagraphText.ToUpper();
                Text = Text.ToUpper();
            }


            // Sets the header colour at construction. SetPositionsOnRotate sets it again.
            SetAllColours( ColourData.TextColour );
            // Built from the final, possibly upper-cased text. The false is passed as given.
            Description = new LinkAccountDescription(ParagraphText, false);
        }

        public void DrawTextStuff( Vector2 offset, SpringFont springfont, SpriteBatch spritebatch )
        {
            // Draws the header with the scale, location, colour and alpha inherited from
            // GameObject.
            TextFunctions.DrawJustifiedText(Text, scale, vLocation + offset, GetColour(), fAlpha, springfont, spritebatch, false, Themes.CurrentTheme.RenderTextInCaps);

            Description.DrawLinkAccountDescription(vLocation + offset + ParagraphOffset, springfont, spritebatch);
        }

        public void SetPositionsOnRotate( float x )
        {
            // The header scale is 3, matched to the current rotation.
            scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(3f, false);

            vLocation = new Vector2(x, 250);
            // The description sits 60 units below the header, measured from vLocation.
            ParagraphOffset = new Vector2(0, 60);

            SetAllColours(ColourData.TextColour);

            // The description lays itself out; its draw position still comes from vLocation plus
            // ParagraphOffset.
            Description.SetPositionsOnRotate();
        }
    }
}
