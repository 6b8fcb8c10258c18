/*
 * Shows one monster in a framed box: either the player's shared monster at a fixed spot, or a clan
 * member's monster beside that member's name button. Setup picks the monster, grows the default
 * 160 by 160 inner frame to fit the monster at scale 4, and sets the position. The fade methods
 * drive the alpha used for all drawing and the active flag that gates tap handling. Every part of
 * the box is drawn centred on vLocation.
 */
using System;

using PixelDice.MonsterIsland.ClanManager;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

//Looking For Player/ClanMemberDataBox


namespace PixelDice.MonsterIsland.MonsterIslandUI
{
    class MonsterIslandUIPlayerDataBox : GameObject
    {

        MonsterDataObject memberMonster;
        string memberPersonalMessage;
        DataBoxType boxType;

        /// <summary>
        /// The inner and outer frames differ by 10 on each axis, which leaves a 5 pixel border on
        /// each side when both are drawn centred. Growth adds the same amount to both frames, so
        /// the border is kept.
        /// </summary>
        Vector2 innerFrameScale = new Vector2(160, 160);
        Vector2 outerFrameScale = new Vector2(170, 170);

        float monsterScale = 4.0f;

        LerpHandler_Float alphaForFrame;
        public bool boxActive;

        float playerBoxToFrameHorizontalBuffer = 14; 
        float playerBoxMonsterVerticalOffsetFromCenter = 10;
        float playerBoxMonsterBufferFromTop = 10;
        float playerBoxMonsterBufferFromSide = 10;

        /// <summary>
        /// Vertical clamp for a clan member's box centre, so a box beside a button near the top or
        /// bottom of the list stays between these Y values.
        /// </summary>
        float maximumYLocation = 568;
        float minimumYLocation = 198;

        public MonsterIslandUIPlayerDataBox()
        {
            alphaForFrame = new LerpHandler_Float();
        }

        /// <summary>
        /// Places the box right of the tapped name button, offset by half the button's scaled
        /// width, half the outer frame and a 14 pixel gap. With the list's width of 92, scale 2.6
        /// and the default 170 outer frame, that is 119.6 + 85 + 14 = 218.6 to the right. Y follows
        /// the button and is clamped to the range 198 to 568.
        /// </summary>
        public void SetUpDataBoxForClanMember(MonsterIslandClanMember clanMember, FramedButton clanMemberNameFrame)
        {
            memberMonster = MonsterData.monstersdataobjects[clanMember.memberMonsterID];
            boxType = DataBoxType.ClanMember;

            SetUpBoxSizeLimits();

            vLocation = clanMemberNameFrame.vLocation + new Vector2(clanMemberNameFrame.DrawRect.Width * clanMemberNameFrame.scale / 2 + outerFrameScale.X / 2 + playerBoxToFrameHorizontalBuffer, 0);
            if (vLocation.Y <= minimumYLocation)
            {
                vLocation.Y = minimumYLocation;
            }
            if (vLocation.Y >= maximumYLocation)
            {
                vLocation.Y = maximumYLocation;
            }
        }

        public void SetUpDataBoxForPlayer(int sharedMonsterID)
        {
            memberMonster = MonsterData.monstersdataobjects[sharedMonsterID];
            boxType = DataBoxType.Player;

            SetUpBoxSizeLimits();

            vLocation = new Vector2(924, 664);
        }

        /// <summary>
        /// Widens both frames when the monster, drawn at scale 4, is wider than the inner frame
        /// minus 10, and heightens them when its scaled height times the screen ratio is taller
        /// than that. For example, a 40 pixel wide sprite is 160 wide, which is 10 over 150, so the
        /// inner frame becomes 170 and the outer 180. A 40 pixel tall sprite at ratio 1 adds 160 +
        /// 20 - 150 = 30 to both heights. Growth is added to the current sizes, so a second setup
        /// on the same instance starts from the enlarged frame.
        /// </summary>
        public void SetUpBoxSizeLimits()
        {
            if (memberMonster.DrawRectangle.Width * monsterScale > innerFrameScale.X - playerBoxMonsterBufferFromSide)
            {
                float widthdifference = (memberMonster.DrawRectangle.Width * monsterScale) - (innerFrameScale.X - playerBoxMonsterBufferFromSide);
                innerFrameScale.X += widthdifference;
                outerFrameScale.X += widthdifference;
            }
            if (memberMonster.DrawRectangle.Height * monsterScale * Game1.ScreenRatioUpwardsMultiplier.Y> innerFrameScale.Y - playerBoxMonsterBufferFromTop)
            {
                float heightdifference = ((memberMonster.DrawRectangle.Height * monsterScale * Game1.ScreenRatioUpwardsMultiplier.Y) + playerBoxMonsterVerticalOffsetFromCenter * 2) - (innerFrameScale.Y - playerBoxMonsterBufferFromTop);
                innerFrameScale.Y += heightdifference;
                outerFrameScale.Y += heightdifference;
            }
        }

        /// <summary>
        /// Fading in sets boxActive at once, so taps count before the fade finishes; fading out
        /// clears it at once.
        /// </summary>
        public void FadeInActiveDataBox()
        {
            alphaForFrame.SetLerp(false, 1, 0, 2.0f);
            boxActive = true; 
        }

        public void FadeOutActiveDataBox()
        {
            alphaForFrame.SetLerp(false, 0, 0, 2.0f);
            boxActive = false;
        }

        public void UpdatePlayerDataBox(Vector2[] MultiTouchTapArray, float DeltaTime)
        {
            alphaForFrame.UpdateLerpHandler(DeltaTime);

            // Only the first tap slot is tested against the outer frame, so the tap array must
            // have at least one element.
            bool buttonPressed = MathStuff.CheckPointCollision(true, vLocation, 1.0f, outerFrameScale.X, outerFrameScale.Y, MultiTouchTapArray[0]);
            if (buttonPressed)
            {
                if (boxActive)
                {
                    if (boxType == DataBoxType.Player)
                    {
                        Console.WriteLine("Tapped Player's monster");
                    }
                    else if (boxType == DataBoxType.ClanMember)
                    {
                        Console.WriteLine("Tapped Clan Member's monster");
                    }
                }
            }
        }

        public void DrawPlayerDataBox(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDSheet, SpriteFont gameFont, Vector2 offset)
        {
            Draw(pointspritebatch, SpriteSheet, vLocation + offset, outerFrameScale, 0.0f, true, Game1.WhitePixelRect, alphaForFrame.Value, Color.Goldenrod, new Vector2(0.5f, 0.5f));
            Draw(pointspritebatch, SpriteSheet, vLocation + offset, innerFrameScale, 0.0f, true, Game1.WhitePixelRect, alphaForFrame.Value, new Color(FramedButton.MainButtonColourBlue), new Vector2(0.5f, 0.5f));
            // The monster sprite is centred 10 pixels above the box centre at scale 4 with the
            // frame's fade alpha, and the name sits 10 pixels above the inner frame's bottom edge.
            Draw(pointspritebatch, SpriteSheet, vLocation + offset - new Vector2(0, playerBoxMonsterVerticalOffsetFromCenter), monsterScale, 0.0f, true, memberMonster.DrawRectangle, alphaForFrame.Value, Color.White, new Vector2(memberMonster.DrawRectangle.Width / 2, memberMonster.DrawRectangle.Height / 2));
            TextFunctions.DrawJustifiedText(memberMonster.Name, 2, vLocation + offset + new Vector2(0,innerFrameScale.Y / 2) - new Vector2(0, 10), Color.White, alphaForFrame.Value, gameFont, pointspritebatch, true, true);
        }
    }
}
