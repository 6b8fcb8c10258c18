/*
 * Holds the three message kinds a Message_Renderer can show. Each constructor writes the heading
 * and body into the renderer's textrenderer and hands its button labels to buttonmanager. Each
 * Update method is called every frame through MessageLogicController with the pressed button
 * index, or -1 if none. It ends the message by clearing the referenced MessageIsActive flag and
 * setting the shared static Message_Renderer.exitResult.
 */
using System;
using System.Collections.Generic;

namespace TRC_Helper
{
    namespace MessageRenderer
    {
        namespace MesageControllers
        {
            class DisconnectedController
            {
                int PlayerWhoDisconnected;


                public DisconnectedController(int _PlayerWhoDisconnected, Message_Renderer messageRenderer, SEngine.SpringFont gamefont)
                {
                    PlayerWhoDisconnected = _PlayerWhoDisconnected;


                    // PlayerWhoDisconnected is zero-based, so index 0 is shown as controller 1.
                    string Body = string.Format(TextDB.GetText.getText(TextDB.StringID.ControllerDisconnectBody), PlayerWhoDisconnected + 1);
                    messageRenderer.textrenderer = new MessageTextRender(TextDB.GetText.getText(TextDB.StringID.ControllerDisconnectHeading), Body.ToUpper(),gamefont);


                    List<string> ButtonStrings = new List<string>();
                    ButtonStrings.Add(TextDB.GetText.getText(TextDB.StringID.QuitGame));

                    // The Quit label is the only button, so any pressed index above -1 is index 0.
                    messageRenderer.buttonmanager.AddButtons(ButtonStrings);
                }

                internal void UpdateDisconnectedController(ref bool MessageIsActive, int ButtonPressed)
                {
                    // Reconnection is checked before the button. If a pad reconnects in the same
                    // update as a press, the later write leaves exitResult at Quit.
                    if (SEngine.Input.GenericInput.GamePadStates[PlayerWhoDisconnected].IsConnected)
                    {
                        MessageIsActive = false;
                        Message_Renderer.exitResult = ExitResult.Resume;
                    }

                    if(ButtonPressed > -1)
                    {
                        MessageIsActive = false;
                        Message_Renderer.exitResult = ExitResult.Quit;
                    }
                }
            }

            class AccountConflict
            {
                internal AccountConflict(Message_Renderer messageRenderer, SEngine.SpringFont gameFont)
                {
                    string Head = "ACCOUNT CONFLICT";
                    string Body = "WE ARE TRYING TO RESOLVE AN ISSUE WITH YOUR ACCOUNT, THIS IS NORMALLY HANDLED AUTOMATICALLY. IN THIS CASE THERE IS AN ISSUE WITH OUR SERVER, PLEASE EXIT THE GAME AND TRY AGAIN LATER.~~IF THIS ISSUE PERSISTS PLEASE CONTACT US.";
                    messageRenderer.textrenderer = new MessageTextRender(Head, Body,gameFont);


                    // An empty label list leaves the renderer with no buttons, and
                    // UpdateAccountConflict does nothing, so nothing here clears MessageIsActive
                    // and the message stays up.
                    List<string> ButtonStrings = new List<string>();

                    messageRenderer.buttonmanager.AddButtons(ButtonStrings);
                }

                internal void UpdateAccountConflict(ref bool MessageIsActive, int buttonPressed)
                {
                }
            }

            class MessageBlock_ContinueBtn
            {
                internal MessageBlock_ContinueBtn(Message_Renderer messageRenderer, SEngine.SpringFont gamefont, string Txt, string Heading)
                {
                    string Body = Txt;
                    // Heading and Txt are uppercased here and again inside MessageTextRender.
                    messageRenderer.textrenderer = new MessageTextRender(Heading.ToUpper(), Body.ToUpper(), gamefont);

                    List<string> ButtonStrings = new List<string>();
                    ButtonStrings.Add(TextDB.GetText.getText(TextDB.StringID.OK));

                    messageRenderer.buttonmanager.AddButtons(ButtonStrings);
                }

                internal void UpdateMessageBlock_ContinueBtn(ref bool MessageIsActive, int ButtonPressed)
                {
                    // Any index above -1, from a gamepad press or a tap on OK, resumes.
                    if (ButtonPressed > -1)
                    {
                        MessageIsActive = false;
                        Message_Renderer.exitResult = ExitResult.Resume;
                    }
                }
            }
        }
    }
}
