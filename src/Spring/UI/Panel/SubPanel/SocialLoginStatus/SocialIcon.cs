/*
 * Draws one social or game-service icon from a shared sprite sheet and turns a touch that lifts
 * while over it into a single press. The icon's lit state is set at construction from the social
 * manager. For the two platform services this is the sign-in state; for the rest it is the user's
 * stored pairing. SetHasSocial can change it later, swapping between bright and dimmed colour and
 * alpha. The lighter constructor only picks the sprite rectangle, without setting scale or
 * colours.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Player;
using Spring.Comms;
namespace Spring.UI.Panel.SubPanel.SocialLoginStatus
{
    class SocialIcon : GameObject
    {
        SocialType socialType;
        bool MouseOver;
        bool HasThisSocial;
        /// <summary>
        /// Static, so every icon shares these looks: linked icons are full white and opaque,
        /// unlinked ones half grey at 0.6 alpha.
        /// </summary>
        internal static Vector3 IconColourBright = Vector3.One;
        internal static Vector3 IconColourDark = new Vector3(.5f, .5f, .5f);
        internal static float IconAlphaBright = 1;
        internal static float IconAlphaDark = .6f;
        public SocialIcon(SocialType type, BrasaVel.SocialManagerMain socialmanager)
        {
            socialType = type;
            //google plat and apple platform services r kinda always gonna have the social type true/signed in.
            if (socialType == SocialType.IOSGameCenter || socialType == SocialType.GooglePlayServices)
                HasThisSocial = socialmanager.GetIsSignedIn(socialType);
            else
                socialmanager.GetUser().GetThisSocialPair(socialType, out HasThisSocial);
            InitDrawRect();
            // Scale 3 applies both to drawing and to the hit box in UpdateSocialIcon.
            scale = 3;
            SetDrawOriginToCentre();
            if (!HasThisSocial)
            {
                SetAllColours(IconColourDark);
                SetAlpha(IconAlphaDark);
            }
        }
        public SocialIcon(SocialType type)//for drawing in settings panel
        {
            socialType = type;
            InitDrawRect();
        }
        private void InitDrawRect()
        {
            // Maps the type to its rectangle on the social sprite sheet; a type with no case
            // leaves DrawRect as it was.
            switch (socialType)
            {
                case SocialType.Facebook:
                    DrawRect = AssetContainer.FacebookIconDrawRect;
                    break;
                case SocialType.GooglePlayServices:
                    DrawRect = AssetContainer.GooglePlayIconDrawRect;
                    break;
                case SocialType.IOSGameCenter:
                    DrawRect = AssetContainer.IOSGameCenterIconDrawRect;
                    break;
                case SocialType.Selvanex:
                    DrawRect = AssetContainer.SelvanexIconDrawRect;
                    break;
                case SocialType.VikingsRewrite:
                    DrawRect = AssetContainer.VikingsIconDrawRect;
                    break;
                case SocialType.CampaignClicker://offline test
                    DrawRect = AssetContainer.CampaignClickerIconDrawRect;
                    break;
                case SocialType.FishingFrenzy:
                    DrawRect = AssetContainer.FishingIconDrawRect;
                    break;
                case SocialType.Discord:
                    DrawRect = AssetContainer.DiscordDrawRect;
                    break;
                case SocialType.TinyDiceDungeon:
                    DrawRect = AssetContainer.TinyDiceDungeonIconDrawRect;
                    break;
                default:
                    break;
            }
        }
        public bool UpdateSocialIcon(Player player, float DeltaTime, Vector2 Offset, bool DisableTouch = false)
        {
            // A first-touch X above zero means a touch is down; any other value is treated as
            // lifted.
            if (player.touchinput.MultiTouchTouchLocations[0].X > 0)
            {
                // With DisableTouch the hover flag is left as it was, so an icon that was not
                // already hovered cannot report a press.
                if (!DisableTouch)
                {
                    // The hit box height is stretched by the landscape ratio or shrunk by the
                    // portrait reduction, while its width uses only the rect width and scale.
                    float ResMulti = Sengine.ScreenRatioUpwardsMultiplier.Y;
                    if (!Orientation.IsLandscape)
                    {
                        ResMulti = Sengine.ScreenRationReductionMultiplier.Y;
                    }
                    if (MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, (DrawRect.Height) * ResMulti, player.touchinput.MultiTouchTouchLocations[0]))
                    {
                        MouseOver = true;
                    }
                    else
                    {
                        MouseOver = false;
                    }
                }
            }
            else
            {
                // The press fires once, on the first frame after release while hovered; clearing
                // MouseOver stops it from repeating.
                if (MouseOver)
                {
                    MouseOver = false;
                    return true;//mouse was pressed
                }
            }
            return false;
        }
        public void DrawSocialIcon(Vector2 Offset, SpriteBatch spritebatch)
        {
            var drawcolour = GetColour();
            if (MouseOver)
            {
                // Halving each channel darkens the hover tint (255 becomes 127), and the 2-unit
                // shift gives a pushed-in look.
                drawcolour.R /= 2;
                drawcolour.G /= 2;
                drawcolour.B /= 2;
                Offset += new Vector2(2, 2);

            }

            Draw(spritebatch, AssetContainer.SocialSprite, vLocation + Offset, scale, Rotation, true, DrawRect, fAlpha, drawcolour);
        }
        public SocialType GetSocialType()
        {
            return socialType;
        }
        public bool GetHasSocial()
        {
            return HasThisSocial;
        }
        public void SetHasSocial(bool hasSocial)
        {
            HasThisSocial = hasSocial;

            if (HasThisSocial)
            {
                SetAllColours(IconColourBright);
                SetAlpha(IconAlphaBright);
            }
            else
            {
                SetAllColours(IconColourDark);
                SetAlpha(IconAlphaDark);
            }
        }
        public void SetPositionsOnRotate(float scale)
        {
            scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(scale, false);
        }
    }
}
