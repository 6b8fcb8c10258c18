/*
 * Runs one modal message at a time. Each Activate call resets the static exitResult, starts a
 * dimming ScreenFade and builds a MessageLogicController, whose type-specific controller writes
 * the text renderer and buttons back into this Message_Renderer. Every frame,
 * UpdateMessageRenderer advances the fade, reads the pressed button and lets the controller decide
 * whether IsActive drops to false. DrawMessageRenderer paints fade, text and buttons. Both need an
 * Activate call first, because screenfade, textrenderer and messagecontroller are set only there.
 */
using System;
using Microsoft.Xna.Framework;
using SEngine.Text;
using SEngine;

namespace TRC_Helper
{
    namespace MessageRenderer
    {

        /// <summary>
        /// Keeps the MessageType and exactly one of the three controller fields, the one that type
        /// selects. UpdateMessageLogicController switches on the same type, so the two switches
        /// must list the same cases.
        /// </summary>
        class MessageLogicController
        {
            MesageControllers.DisconnectedController diconnectionmanager;
            MesageControllers.AccountConflict conflictMessage;
            MesageControllers.MessageBlock_ContinueBtn messageblock;

            MessageType messagetype;
            /// <summary>
            /// PlayerDisconnected is read only for ControllerDisconnected, and MessageTextStringOne
            /// and Heading only for TextBlockWithContinueButton; a type with no case throws.
            /// </summary>
            internal MessageLogicController(MessageType _messagetype, Message_Renderer messageRenderer, SpringFont gamefont, int PlayerDisconnected = -1, string MessageTextStringOne = "", string Heading = "")
            {
                messagetype = _messagetype;
                switch (messagetype)
                {
                    case MessageType.ControllerDisconnected:
                        diconnectionmanager = new MesageControllers.DisconnectedController(PlayerDisconnected, messageRenderer, gamefont);
                        break;
                    case MessageType.AccountConflictMobile:
                        conflictMessage = new MesageControllers.AccountConflict( messageRenderer,gamefont);
                        break;
                    case MessageType.TextBlockWithContinueButton:
                        messageblock = new MesageControllers.MessageBlock_ContinueBtn(messageRenderer, gamefont, MessageTextStringOne, Heading);
                        break;
                    default:
                        throw new Exception("NO CASE HANDLER");
                }
            }

            internal void UpdateMessageLogicController(ref bool MessageIsActive, int ButtonPressed)
            {
                switch (messagetype)
                {
                    case MessageType.ControllerDisconnected:
                        diconnectionmanager.UpdateDisconnectedController(ref MessageIsActive, ButtonPressed);
                        break;
                    case MessageType.AccountConflictMobile:
                        conflictMessage.UpdateAccountConflict(ref MessageIsActive, ButtonPressed);
                        break;
                    case MessageType.TextBlockWithContinueButton:
                        messageblock.UpdateMessageBlock_ContinueBtn(ref MessageIsActive, ButtonPressed);
                        break;
                    default:
                        throw new Exception("NO CASE HANDLER");
                }
            }
        }

        /// <summary>
        /// Holds the heading and body as two paragraphs built once and drawn at fixed positions
        /// each frame.
        /// </summary>
        class MessageTextRender
        {
            PixelDice.ParagraphTeletext ParagraphBody;
            PixelDice.ParagraphTeletext ParagraphHeading;
            Vector2 HeadingLoc;
            Vector2 BodyLoc;
            internal MessageTextRender(string Heading, string Body, SpringFont gamefont)
            {
                ParagraphHeading = new PixelDice.ParagraphTeletext(false);
                // Heading and body are laid out with different widths and scales: 600 at scale 5
                // for the heading, and 400 at GetTextScale(2.5f) for the body.
                ParagraphHeading.SetUpParagraph(gamefont, Heading.ToUpper(), 600f, 5 , TextSettings.LineHeightMultiplier);
                ParagraphHeading.AutoCompleteParagraph();


                ParagraphBody = new PixelDice.ParagraphTeletext(false);
                ParagraphBody.SetUpParagraph(gamefont, Body.ToUpper(), 400f, GameFlags.GetTextScale(2.5f), TextSettings.LineHeightMultiplier);
                ParagraphBody.AutoCompleteParagraph();

                // Both anchors sit at x 512, half of the 1024 width that ButtonManager spreads its
                // buttons across.
                HeadingLoc = new Vector2(512, 100);
                BodyLoc = new Vector2(512, 230);
            }

           internal void DrawMessageTextRender(SpringFont gamefont, Microsoft.Xna.Framework.Graphics.SpriteBatch spritebatch)
            {
                ParagraphHeading.DrawParagraphTeletext(gamefont, spritebatch, HeadingLoc, true);
                ParagraphBody.DrawParagraphTeletext(gamefont, spritebatch, BodyLoc, true);
            }
        }

        public class Message_Renderer
        {
            ScreenFade screenfade;

            public bool IsActive;
            MessageLogicController messagecontroller;
            internal Buttons.ButtonManager buttonmanager;
            internal MessageTextRender textrenderer;

            /// <summary>
            /// Static, so every Message_Renderer shares one result. Each Activate resets it to
            /// None, and the message controllers set Resume or Quit when they close the message.
            /// </summary>
            internal static ExitResult exitResult = ExitResult.None;

            public Message_Renderer()
            {
                buttonmanager = new Buttons.ButtonManager();
            }

            public void ActivateMessageRenderer(MessageType messagetype, SpringFont gamefont)
            {
                exitResult = ExitResult.None;
                StartMessage();
                // StartMessage runs first. The controller's constructor then replaces textrenderer
                // and calls AddButtons, so the previous message's text and buttons are gone once
                // this returns.
                messagecontroller = new MessageLogicController(messagetype,this, gamefont);
            }

            public void ActivateMessageRenderer_ControllerDisconnect(MessageType messagetype, int PlayerThatDisconnected, SpringFont gamefont)
            {
                exitResult = ExitResult.None;
                StartMessage();
                messagecontroller = new MessageLogicController(messagetype,this, gamefont, PlayerThatDisconnected);
            }

            public void ActivateMessageRenderer_TextBlock(MessageType messagetype,SpringFont gamefont, string Heading, string Body)
            {
                exitResult = ExitResult.None;
                StartMessage();
                messagecontroller = new MessageLogicController(messagetype, this, gamefont, -1,Body,Heading);
            }

            void StartMessage()
            {
                screenfade = new ScreenFade(TRC_Main.WhitePixelRectangle, false);
                screenfade.SetAlpha(false, 0.2f, 0f, 0.9f);
                IsActive = true;
            }

            /// <summary>
            /// Returns true while the message is still showing, and false when it was inactive or
            /// closed during this call, so a caller can read exitResult once it sees false.
            /// </summary>
            public bool UpdateMessageRenderer(float DeltaTime)
            {
                if (IsActive == false)
                    return false;

                screenfade.UpdateScreenFade(DeltaTime);
                
                int ButtonPressed = buttonmanager.UpdateTRCButton(DeltaTime);
                // IsActive is passed by reference, so a controller that closes the message this
                // frame makes the return value false at once.
                messagecontroller.UpdateMessageLogicController(ref IsActive, ButtonPressed);
                return IsActive;
            }

            /// <summary>
            /// Does not check IsActive; it draws whatever the last activation built.
            /// </summary>
            public void DrawMessageRenderer(SpringFont gamefont,Microsoft.Xna.Framework.Graphics.Texture2D SpriteSheet,Microsoft.Xna.Framework.Graphics.SpriteBatch TopLayerSpriteBatch)
            {
                screenfade.DrawFade(TopLayerSpriteBatch, SpriteSheet);
                textrenderer.DrawMessageTextRender(gamefont, TopLayerSpriteBatch);
                buttonmanager.DrawTRCButton(SpriteSheet,TopLayerSpriteBatch,gamefont);
            }
        }
    }
}
