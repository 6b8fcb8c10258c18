/*
 * Confirms and then removes a member from the player's clan, as a small state machine. CONFIRM
 * shows the question with Cancel and OK. OK sends the kick request and moves to WAITING, where the
 * popup cannot be dismissed and each update scans the shared server results for a
 * kick-user-from-party answer. That answer moves it to SUCCESS or FAIL with an OK button, and any
 * button press in those states closes the popup.
 */
using Microsoft.Xna.Framework;
using Spring.UI.Localization;
using SEngine.Player;
using BrasaVel;


namespace Spring.UI.Popup
{
    class KickMemberPopup : PopupDialogBase
    {
        KickMemberState State;
        Spring.Comms.PartyType TypeToKick;
        string MemberUID;
        string MemberName;

        public KickMemberPopup(Spring.Comms.PartyType partyType, string memberToKickUID, string memberToKickName)
            : base("", 512, 384)
        {
            State = KickMemberState.CONFIRM;
            TypeToKick = partyType;
            MemberUID = memberToKickUID;
            MemberName = memberToKickName;
            SetMessage("Are you sure you want to kick~" + memberToKickName + "?");
            // Button order sets the indices UpdatePopUpButtons reports: Cancel is 0 and OK is 1.
            AddButton(TextDB.GetText(StringID.Cancel), true);
            AddButton(TextDB.GetText(StringID.OK), false);
        }

        public override void UpdatePopUp(Player player, SocialManagerMain socialmanager, float deltaTime)
        {
            base.UpdatePopUp(player, socialmanager, deltaTime);
            switch (State)
            {
                case KickMemberState.CONFIRM:
                    int result = -1;
                    UpdatePopUpButtons(player, deltaTime, out result);
                    if (result == 0)
                    {
                        this.Deactivate();
                    }
                    else if (result == 1)
                    {
                        bool found = false;
                        // The clan's ID is read from the user's party lists; without a clan, no
                        // request is sent.
                        BrasaVel.Friends.PartyList clan = socialmanager.GetUser().Partylists.GetThisParty(Spring.Comms.PartyType.CLAN, out found);
                        if (!found)
                        {
                            State = KickMemberState.FAIL;
                            SetMessage("Failed, unknown error");
                            RemoveAllButtons();
                            AddButton(TextDB.GetText(StringID.OK), true);
                            // Leaves the switch at once, so no request is sent and the state stays
                            // FAIL.
                            break;
                        }

                        // The kick targets the member by UID; the name is used only in messages.
                        socialmanager.GetUser().KickUserFromParty(Spring.Comms.PartyType.CLAN, clan.GetClanDescriptor().ClanID, MemberUID);
                        SetMessage(TextDB.GetText(StringID.Waiting));
                        RemoveAllButtons();
                        SetBlockDismiss(true);
                        State = KickMemberState.WAITING;
                    }
                    break;
                case KickMemberState.WAITING:

                    // Runs backwards so RemoveAt(i) does not skip entries; every kick result found
                    // is consumed, and results of other request types are left in the list.
                    for (int i = BrasaVel.ServerQuery.ServerRequestPublicStatue.serversresults.Count - 1; i > -1; i--)
                    {
                        if (BrasaVel.ServerQuery.ServerRequestPublicStatue.serversresults[i].serverrequesttype == BrasaVel.ServerQuery.CurrentServerRequestType.REQ_KICK_USER_FROM_PARTY)
                        {
                            if (BrasaVel.ServerQuery.ServerRequestPublicStatue.serversresults[i].error == ServerCommunicationErrorType.SOCIAL_OK)
                            {
                                State = KickMemberState.SUCCESS;
                                SetMessage(MemberName + " successfully kicked!");
                                AddButton(TextDB.GetText(StringID.OK), true);
                                SetBlockDismiss(false);
                            }
                            else
                            {
                                State = KickMemberState.FAIL;
                                SetMessage("Failed to kick " + MemberName);
                                AddButton(TextDB.GetText(StringID.OK), true);
                                SetBlockDismiss(false);
                            }
                            BrasaVel.ServerQuery.ServerRequestPublicStatue.serversresults.RemoveAt(i);
                        }
                    }
                    break;
                case KickMemberState.SUCCESS:
                case KickMemberState.FAIL:
                    int pressedButton = -1;
                    UpdatePopUpButtons(player, deltaTime, out pressedButton);
                    // Any button index counts, since only OK is shown in these states.
                    if (pressedButton > -1)
                    {
                        this.Deactivate();
                    }
                    break;
            }
        }
    }
}
