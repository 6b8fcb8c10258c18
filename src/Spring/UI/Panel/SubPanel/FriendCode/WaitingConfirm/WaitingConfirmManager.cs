/*
 * Drives the wait screen after a friend code is entered. The constructor sends the add-friend
 * request at once and starts in Waiting. While waiting, each update scans the shared server
 * results for an ADDFRIENDWITHCODE entry: an error moves to Fail with its message, and success
 * with the friend found among connected players moves to Success with the friend's name. After
 * that the OK button appears, and pressing it sets one out flag: back to code entry on Fail, or
 * back to main on Success.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Player;
using SEngine.Rendering;
using BrasaVel;
using BrasaVel.Friends;
using BrasaVel.ServerQuery;
using Spring.UI.Localization;
namespace Spring.UI.Panel.SubPanel.FriendCode.WaitingConfirm
{
    class WaitingConfirmManager
    {
        /// <summary>
        /// Leaves Waiting once a result is handled and never returns to it.
        /// </summary>
        FriendCodeScreenStatus status;
        WaitTextDisplay waiter;
        string FriendCode;
        OKButton okbutton;

        public WaitingConfirmManager(string FriendCodeRequested, SocialManagerMain socialmanager)
        {
            // The request is sent on construction, so every new instance sends a new request.
            socialmanager.GetUser().AddUserFromFriendCode(FriendCodeRequested);
            status = FriendCodeScreenStatus.Waiting;
            FriendCode = FriendCodeRequested;
            waiter = new WaitTextDisplay();
            okbutton = new OKButton();
        }

        public void UpdateWaitingConfirmManaer(float DeltaTime, Player player,SocialManagerMain socialmanager, Vector2 Offset, out bool ExitBackToCodeEntry,out bool ExitBackToMain)
        {
            // Both flags are cleared on each call, so at most one is true, and only on the frame
            // OK is pressed.
            ExitBackToCodeEntry = false;
            ExitBackToMain = false;
            if (status == FriendCodeScreenStatus.Waiting)
            {
                bool HasDoneRequest = false;
                // Walks the list from the end so that RemoveAt(i) does not shift entries still to
                // be visited.
                for (int i = ServerRequestPublicStatue.serversresults.Count - 1; i > -1; i--)
                {
                    if ((HasDoneRequest==false) && (ServerRequestPublicStatue.serversresults[i].serverrequesttype == CurrentServerRequestType.ADDFRIENDWITHCODE))
                    {
                        if (ServerRequestPublicStatue.serversresults[i].error == ServerCommunicationErrorType.NONE)
                        {
                            bool hasdata;
                            UserData thisData = socialmanager.GetUser();
                            // On success, the friend must also appear in the connected players. If
                            // not, status stays Waiting and the result is kept, so it is checked
                            // again on the next update.
                            ConnectedPlayer thisPlayer = thisData.connectedPlayers.GetConnectedPlayerByID(Spring.Comms.SocialType.FRIENDCODE, FriendCode, out hasdata);
                            if (hasdata)
                            {
                                waiter.SwitchStateToFoundFriend(thisPlayer.socialdata.PrimaryDisplayName);
                                status = FriendCodeScreenStatus.Success;
                            }
                        }
                        else
                        {
                            status = FriendCodeScreenStatus.Fail;
                            // WaitTextDisplay picks the message for the error type.
                            waiter.SwitchStateToError(ServerRequestPublicStatue.serversresults[i].error);
                        }
                        if (status != FriendCodeScreenStatus.Waiting)
                        {
                            // A result is removed only once it has decided the status; other
                            // request types stay in the shared list.
                            ServerRequestPublicStatue.serversresults.RemoveAt(i);
                        }
                    }
                }
            }

            waiter.UpdateWaitTextDisplay(DeltaTime,status);
            if (status!=FriendCodeScreenStatus.Waiting)
            {
                // The OK button's lerp advances only from here, so its reveal starts after the
                // status is decided.
                if (okbutton.UpdateOKButton(DeltaTime, player, Offset))
                {
                    if (status == FriendCodeScreenStatus.Fail)
                    {
                        // A failure goes back to code entry for another try; a success goes back
                        // to the main page.
                        ExitBackToCodeEntry = true;
                    }
                    else
                    {
                        ExitBackToMain = true;
                    }
                }
            }
        }

        public void DrawWaitingConfirmManaer(Vector2 Offset, Texture2D spritesheet, SpringFont springfont, SpriteBatch spritebatch)
        {
            waiter.DrawWaitTextDisplay(Offset, springfont, spritebatch);
            okbutton.DrawOKButton(Offset, springfont, spritebatch);
        }

        public void SetPositionsOnRotate()
        {
            waiter.SetPositionsOnRotate();
            okbutton.SetPositionsOnRotate();
        }
    }
}
