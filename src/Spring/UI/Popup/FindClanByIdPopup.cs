/*
 * Shows a waiting popup that cannot be dismissed until the server answers a find-clan-by-ID
 * request. Each update scans the shared server result list for results of that request type. A
 * success passes the party type, clan ID, name and member count to the callback and closes the
 * popup, while an error shows a failure message with an OK button and allows dismissal. Results of
 * other request types are left in the list, and when a debug flag skips the server, a no-server
 * message is shown instead.
 */
using Microsoft.Xna.Framework;
using Spring.UI.Localization;
using BrasaVel;
using BrasaVel.Friends;

namespace Spring.UI.Popup
{
    class FindClanByIdPopup : PopupDialogBase
    {
        public OnReceivedClanInfo OnReceivedClanInfoCallback;
        private bool IsWaiting;

        /// <summary>
        /// Signature the caller supplies to receive the found clan's details.
        /// </summary>
        public delegate void OnReceivedClanInfo(Spring.Comms.PartyType partytype, string clanID, string clanName, int memberCount);

        public FindClanByIdPopup(OnReceivedClanInfo callback)
            : base(TextDB.GetText(StringID.Waiting), 512, 384)
        {
            OnReceivedClanInfoCallback = callback;
            // Blocks dismissal while waiting, so the player cannot close the popup before a result
            // arrives.
            SetBlockDismiss(true);
            IsWaiting = true;
        }

        public override void UpdatePopUp(SEngine.Player.Player player, SocialManagerMain socialmanager, float deltaTime)
        {
            base.UpdatePopUp(player, socialmanager, deltaTime);
            if (!DebugFlags.SkipServer)
            {
                if (IsWaiting)
                {
                    if (BrasaVel.ServerQuery.ServerRequestPublicStatue.serversresults.Count > 0)
                    {
                        // Walks backwards so RemoveAt(i) does not shift entries still to be
                        // visited.
                        for (int i = BrasaVel.ServerQuery.ServerRequestPublicStatue.serversresults.Count - 1; i > -1; i--)
                        {
                            if (BrasaVel.ServerQuery.ServerRequestPublicStatue.serversresults[i].serverrequesttype == BrasaVel.ServerQuery.CurrentServerRequestType.REQ_FIND_CLAN_BY_ID)
                            {
                                if (BrasaVel.ServerQuery.ServerRequestPublicStatue.serversresults[i].error == ServerCommunicationErrorType.SOCIAL_OK)
                                {

                                    OnReceivedClanInfoCallback.Invoke(BrasaVel.ServerQuery.ServerRequestPublicStatue.serversresults[i].partyType, 
                                                                        BrasaVel.ServerQuery.ServerRequestPublicStatue.serversresults[i].ClanID,
                                                                        BrasaVel.ServerQuery.ServerRequestPublicStatue.serversresults[i].ClanName,
                                                                        BrasaVel.ServerQuery.ServerRequestPublicStatue.serversresults[i].MemberCount);
                                    this.Deactivate();
                                }
                                else
                                {
                                    SetMessage(TextDB.GetText(StringID.FindClanFailed));
                                    AddButton(TextDB.GetText(StringID.OK), true);
                                    SetBlockDismiss(false);
                                }
                                // Each matching result is consumed, whether it succeeded or
                                // failed.
                                BrasaVel.ServerQuery.ServerRequestPublicStatue.serversresults.RemoveAt(i);
                            }
                        }
                    }
                }
               
            }
            else
            {
                if (IsWaiting)
                {
                    // Cleared so the message and OK button are added only once, not on every
                    // update.
                    IsWaiting = false;
                    SetMessage(TextDB.GetText(StringID.ErrorNoServer));
                    AddButton(TextDB.GetText(StringID.OK), true);
                    SetBlockDismiss(false);
                }
            }
        }
    }
}
