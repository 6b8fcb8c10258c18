/*
 * Promote popup states, numbered CONFIRM 0 through FAIL 3.
 */
namespace Spring.UI.Popup
{
    enum PromoteMemberState
    {
        CONFIRM,
        WAITING,
        SUCCESS,
        FAIL
    }
}
