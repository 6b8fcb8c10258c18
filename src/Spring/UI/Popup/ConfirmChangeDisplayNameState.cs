/*
 * Display name change popup states; the default value 0 is CONFIRM.
 */
namespace Spring.UI.Popup
{
    enum ConfirmChangeDisplayNameState
    {
        CONFIRM,
        WAITING,
        SUCCESS,
        FAIL
    }
}
