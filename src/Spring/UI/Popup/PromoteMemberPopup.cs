/*
 * Shows a confirmation for changing a party member's role, sends the role update when OK is
 * pressed, then polls the shared server results list for the reply and shows a success or failure
 * message. UpdatePopUp runs each frame and moves through CONFIRM, WAITING, then SUCCESS or FAIL.
 * Dismissal is blocked while waiting, and the final OK button closes the popup.
 */
using Microsoft.Xna.Framework;
using Spring.UI.Localization;
using BrasaVel;
using SEngine.Player;

namespace Spring.UI.Popup
{
    /// <summary>
    /// A confirm, wait, result flow for changing a member's role. The wording says promote or
    /// demote depending on the IsPromote flag.
    /// </summary>
    class PromoteMemberPopup : PopupDialogBase
    {
        PromoteMemberState state;
        Spring.Comms.PartyType type;
        string dName;
        string id;
        /// <summary>
        /// Only picks promoted or demoted wording for the result messages; the role that is sent is
        /// always roleToUpdate.
        /// </summary>
        bool promote;
        Comms.PartyUserRole roleToUpdate;

        public PromoteMemberPopup(Spring.Comms.PartyType party, string name, string pixId, Comms.PartyUserRole role, bool IsPromote)
            : base("", 512, 384)
        {
            promote = IsPromote;
            type = party;
            dName = name;
            id = pixId;
            roleToUpdate = role;
            // The role is shown by its enum member name, through ToString.
            SetMessage("Are you sure you want to change~" + dName + "'s role to~" + role.ToString());
            // Cancel is added first, so it is button 0 and OK is button 1, which is what
            // UpdatePopUp checks.
            AddButton(TextDB.GetText(StringID.Cancel), true);
            AddButton(TextDB.GetText(StringID.OK), false);
        }

        public override void UpdatePopUp(Player player, SocialManagerMain socialmanager, float deltaTime)
        {
            base.UpdatePopUp(player, socialmanager, deltaTime);

            // state is never assigned in the constructor, so this relies on CONFIRM being the enum's
            // default value.
            if (state == PromoteMemberState.CONFIRM)
            {
                int result = -1;
                // Only results 0 and 1 are acted on; any other value leaves the popup in CONFIRM
                // for the next frame.
                UpdatePopUpButtons(player, deltaTime, out result);
                if (result == 0)
                {
                    this.Deactivate();
                }
                else if (result == 1)
                {
                    bool found;
                    // found is not checked here. A missing party is passed straight on to the role
                    // update.
                    BrasaVel.Friends.PartyList thisParty = socialmanager.GetUser().Partylists.GetThisParty(type, out found);
                    // The request carries the party's clan ID, the member's ID and the chosen
                    // role; the reply arrives later in the shared results list.
                    socialmanager.GetUser().UpdateUserRole(type, thisParty.GetClanDescriptor().ClanID, id, roleToUpdate);
                    SetMessage(TextDB.GetText(StringID.Waiting));
                    RemoveAllButtons();
                    // Dismissal is blocked so the popup stays open until the reply is handled.
                    SetBlockDismiss(true);
                    state = PromoteMemberState.WAITING;
                }
            }
            else if (state == PromoteMemberState.WAITING)
            {
                // The loop goes backwards so that removing a result does not skip the next one.
                // Only role-update results are used up.
                for (int i = BrasaVel.ServerQuery.ServerRequestPublicStatue.serversresults.Count - 1; i > -1; i--)
                {
                    // Results of other request types are left in the list.
                    if (BrasaVel.ServerQuery.ServerRequestPublicStatue.serversresults[i].serverrequesttype == BrasaVel.ServerQuery.CurrentServerRequestType.REQ_UPDATE_USER_STATE)
                    {
                        if (BrasaVel.ServerQuery.ServerRequestPublicStatue.serversresults[i].error == ServerCommunicationErrorType.SOCIAL_OK)
                        {
                            state = PromoteMemberState.SUCCESS;
                            if (promote)
                            {
                                SetMessage(dName + " successfully promoted!");
                            }
                            else
                            {
                                SetMessage(dName + " successfully demoted!");
                            }
                            // RemoveAllButtons cleared the confirm buttons, so this OK is the only
                            // button in the result state.
                            AddButton(TextDB.GetText(StringID.OK), true);
                            SetBlockDismiss(false);
                        }
                        else
                        {
                            state = PromoteMemberState.FAIL;
                            if (promote)
                            {
                                SetMessage("Failed to promote " + dName);
                            }
                            else
                            {
                                SetMessage("Failed to demote " + dName);
                            }
                            AddButton(TextDB.GetText(StringID.OK), true);
                            SetBlockDismiss(false);
                        }
                        // Removing the result stops it being handled again next frame. If several
                        // role-update results are waiting, each one is handled and the last one
                        // processed, at the lowest index, decides the state.
                        BrasaVel.ServerQuery.ServerRequestPublicStatue.serversresults.RemoveAt(i);
                    }
                }
            }
            else
            {
                // Reached in SUCCESS or FAIL, where any button press closes the popup.
                int result = -1;
                UpdatePopUpButtons(player, deltaTime, out result);
                if (result > -1)
                {
                    this.Deactivate();
                }
            }
        }
    }
}
