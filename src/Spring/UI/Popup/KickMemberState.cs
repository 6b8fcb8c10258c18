/*
 * Kick popup states, with the same order and values as PromoteMemberState.
 */
namespace Spring.UI.Popup
{
    enum KickMemberState
    {
        CONFIRM,
        WAITING,
        SUCCESS,
        FAIL
    }
}
