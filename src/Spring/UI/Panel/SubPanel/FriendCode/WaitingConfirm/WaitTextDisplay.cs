/*
 * Text object that shows the state of a friend-code request. It cycles dots after the waiting
 * text, then shows either the friend's name with a success message or a localized error. Each
 * Switch method replaces the text, uppercasing it when the theme renders caps.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Rendering;
using SEngine.Player;
using BrasaVel;
using BrasaVel.ServerQuery;
using Spring.UI.Localization;
namespace Spring.UI.Panel.SubPanel.FriendCode.WaitingConfirm
{
    class WaitTextDisplay : GameObject
    {
        /// <summary>
        /// Seconds since the dots last changed.
        /// </summary>
        float Timer=0;
        string TextToWrite;
        /// <summary>
        /// Number of dots written on the next tick; it cycles 1, 2, 0.
        /// </summary>
        int CNTR = 1;
        public WaitTextDisplay()
        {
            SetAllColours(Vector3.One);
            TextToWrite = TextDB.GetText(StringID.Waiting);
            if (Themes.CurrentTheme.RenderTextInCaps) TextToWrite=TextToWrite.ToUpper();
        }

        public void SwitchStateToFoundFriend(string FriendName)
        {
            TextToWrite = FriendName+" "+TextDB.GetText(StringID.AddedSucces);
            if (Themes.CurrentTheme.RenderTextInCaps) TextToWrite = TextToWrite.ToUpper();
        }

        public void SwitchStateToError(ServerCommunicationErrorType error)
        {
            // A default is set before the switch, and any error value not listed falls back to the
            // unknown-error text.
            TextToWrite = TextDB.GetText(StringID.ErrorUnknown);
            switch (error)
            {
                case ServerCommunicationErrorType.UNKNOWN:
                    TextToWrite = TextDB.GetText(StringID.ErrorUnknown);
                    break;
                case ServerCommunicationErrorType.TIMEOUT:
                    TextToWrite = TextDB.GetText(StringID.ErrorTimeOut);
                    break;
                case ServerCommunicationErrorType.NOSERVER:
                    TextToWrite = TextDB.GetText(StringID.ErrorNoServer);
                    break;
                case ServerCommunicationErrorType.NOINTERNET:
                    TextToWrite = TextDB.GetText(StringID.ErrorInternet);
                    break;
                default:
                    TextToWrite = TextDB.GetText(StringID.ErrorUnknown);
                    break;
            }
            if (Themes.CurrentTheme.RenderTextInCaps) TextToWrite = TextToWrite.ToUpper();
        }

        public void UpdateWaitTextDisplay(float DeltaTime,FriendCodeScreenStatus status)
        {
            // The text is animated only while waiting, so success or error text set by the Switch
            // methods is never overwritten.
            if (status == FriendCodeScreenStatus.Waiting)
            {
                Timer += DeltaTime;
                // Every tick over 0.3 seconds rebuilds the string. With CNTR 1 it writes one dot
                // and becomes 2, then writes two dots and becomes 3, which wraps to 0. Time past
                // 0.3 is dropped when Timer resets.
                if (Timer > 0.3f)
                {
                    TextToWrite = TextDB.GetText(StringID.Waiting);
                    for (int i = 0; i < CNTR; i++)
                    {
                        TextToWrite += ".";
                    }
                    CNTR++;
                    if (CNTR>2)
                    {
                        CNTR = 0;
                    }
                    Timer = 0;
                }
            }
        }

        public void DrawWaitTextDisplay(Vector2 Offset, SpringFont springfont, SpriteBatch spritebatch)
        {
            // Caps are passed as false because any uppercasing is already done on the string.
            TextFunctions.DrawJustifiedText(TextToWrite, scale, vLocation + Offset, GetColour(), fAlpha, springfont, spritebatch, false, false);
        }

        public void SetPositionsOnRotate()
        {
            vLocation = new Vector2(768, 300);
            scale = OrientationMath.GetScaleToMatchRotation(4, false);
        }
    }
}
