/*
 * Shows the player's own friend code in large text over a black rectangle, with a caption above
 * it. If the user has no FRIENDCODE social pair yet, the constructor requests one (unless the
 * server is skipped by a debug flag) and shows a dash placeholder. Each update then polls the pair
 * until it exists, stores its UID and stops polling. SetPositionsOnRotate recomputes every scale
 * and position from the panel after a rotation.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using BrasaVel;
using SEngine;
using Spring.UI.Localization;
namespace Spring.UI.Panel.SubPanel.FriendCode
{
    class PlayerFriendCodeManager
    {
        SEngine.GameObject descTextObject;
        SEngine.GameObject textObject;
        SEngine.GameObject textBgObject;
        /// <summary>
        /// Holds the dash placeholder until the FRIENDCODE pair exists, then that pair's UID.
        /// </summary>
        string playerFriendCode;
        /// <summary>
        /// Passed to Draw as the background's size: the base 50 by 10 times the object's scale, so
        /// 250 by 50 at scale 5.
        /// </summary>
        Vector2 textBgVScale;

        string yourFriendCodeString;

        /// <summary>
        /// Set only when the constructor finds no code; cleared once polling finds it.
        /// </summary>
        bool WaitingForCode;
        public PlayerFriendCodeManager(SocialManagerMain socialmanager, PanelBase panel)
        {
            bool HasCode;
            BrasaVel.SocialPair mydata=socialmanager.GetUser().GetThisSocialPair(Spring.Comms.SocialType.FRIENDCODE, out HasCode);
            if (!HasCode)
            {
                if (!BrasaVel.DebugFlags.SkipServer)
                {
                    // The request is sent once; its result is seen only through the user's social
                    // pairs, which update polls.
                    socialmanager.GetUser().GetOwnFriendCode(false);
                }
                playerFriendCode = "----------";
                WaitingForCode = true;
            }
            else
            {
                playerFriendCode = mydata.UID;
            }

            yourFriendCodeString = TextDB.GetText(StringID.YourCode);
            // The caption is uppercased here when the theme renders caps; draw passes the same
            // theme flag for both strings.
            if (Themes.CurrentTheme.RenderTextInCaps) yourFriendCodeString = yourFriendCodeString.ToUpper();

            textObject = new GameObject();
            textObject.scale = 4f;
            textObject.SetAllColours(ColourData.FriendCodeTextColour);
            textObject.vLocation = new Vector2(panel.GetPanelCenterX(), panel.GetPanelCenterY()-100);

            descTextObject = new GameObject();
            descTextObject.scale = 3f;
            descTextObject.SetAllColours(ColourData.TextColour);
            descTextObject.vLocation = new Vector2(panel.GetPanelCenterX(), panel.GetPanelStartY() + 100);

            textBgObject = new GameObject();
            textBgObject.DrawRect = AssetContainer.WhitePixelRect;
            textBgObject.scale = 5;
            // A zero colour makes the white-pixel rectangle black behind the code.
            textBgObject.SetAllColours(Vector3.Zero);
            textBgObject.vLocation = new Vector2(panel.GetPanelCenterX(), panel.GetPanelCenterY() - 100);
            // A centred origin puts the rectangle's centre on the same point as the code text.
            textBgObject.SetDrawOriginToCentre();

            textBgVScale = new Vector2(50, 10) * textBgObject.scale;
        }

        public void UpdatePlayerFriendCodeManager(SocialManagerMain socialmanager, float DeltaTime, Vector2 Offset)
        {
            if(WaitingForCode)
            {
                bool mytest;
                BrasaVel.SocialPair mydata = socialmanager.GetUser().GetThisSocialPair(Spring.Comms.SocialType.FRIENDCODE, out mytest);
                if (mytest)
                {
                    playerFriendCode = mydata.UID;
                    WaitingForCode = false;
                }
            }
        }

        public void DrawPlayerFriendCodeManager(Vector2 Offset, Texture2D spriteSheet, SpringFont springFont, SpriteBatch spriteBatch)
        {
            // The background is drawn first so the code text lands on top of it.
            textBgObject.Draw(spriteBatch, spriteSheet, Offset, textBgVScale);
            TextFunctions.DrawJustifiedText(playerFriendCode, textObject.scale, textObject.vLocation + Offset, textObject.GetColour(), textObject.fAlpha, springFont, spriteBatch, false, Themes.CurrentTheme.RenderTextInCaps);

            TextFunctions.DrawJustifiedText(yourFriendCodeString, descTextObject.scale, descTextObject.vLocation +Offset, descTextObject.GetColour(), descTextObject.fAlpha, springFont, spriteBatch,false, Themes.CurrentTheme.RenderTextInCaps);
        }

        public void SetPositionsOnRotate(PanelBase rootPanel)
        {
            textObject.scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(4, false);
            descTextObject.scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(3,false);
            textBgObject.scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(5, false);
            // The background scale is set first because textBgVScale multiplies by it.
            textBgVScale = SEngine.Rendering.OrientationMath.GetVectorToRotation_RetainSize_Ex_768_1204IsFullScreenPortrait(new Vector2(50, 10), true,false,true) * textBgObject.scale;

            textObject.vLocation = new Vector2(rootPanel.GetPanelCenterX(), rootPanel.GetPanelCenterY() - 100);
            descTextObject.vLocation = new Vector2(rootPanel.GetPanelCenterX(), rootPanel.GetPanelStartY() + 100);
            textBgObject.vLocation = new Vector2(rootPanel.GetPanelCenterX(), rootPanel.GetPanelCenterY() - 100);
        }
    }
}
