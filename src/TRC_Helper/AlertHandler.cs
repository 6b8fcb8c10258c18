/*
 * Turns an AlertType into the matching activation call on a Message_Renderer; an alert type with
 * no case throws instead of showing nothing.
 */
using System;
using SEngine;
using SEngine.Input.Switch;

namespace TRC_Helper
{
    namespace MessageRenderer
    {
        namespace Alert
        {
            class AlertHandler
            {
                /// <summary>
                /// Heading and Body reach the renderer only for TextBlock_BodyHeading; the
                /// account-conflict alert shows a fixed message and ignores them.
                /// </summary>
                internal static void SetUpAlert(AlertType alertType, Message_Renderer messagerenderer, SpringFont gamefont, string Heading, string Body)
                {
                    switch (alertType)
                    {
                        case AlertType.AccountConflict_PermaLock:
                            messagerenderer.ActivateMessageRenderer(MessageType.AccountConflictMobile, gamefont);
                            break;
                        case AlertType.TextBlock_BodyHeading:
                            messagerenderer.ActivateMessageRenderer_TextBlock(MessageType.TextBlockWithContinueButton, gamefont, Heading, Body);
                            break;
                        default:
                            throw new Exception("YOU MISSED THIS EVENT!");
                    }
                }
            }
        }
    }
}
