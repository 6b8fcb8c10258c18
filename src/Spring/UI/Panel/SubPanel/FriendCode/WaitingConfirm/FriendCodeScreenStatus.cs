/*
 * None has the value 3, so a default status reads as Waiting.
 */
namespace Spring.UI.Panel.SubPanel.FriendCode.WaitingConfirm
{
    enum FriendCodeScreenStatus
    {
        Waiting,
        Success,
        Fail,
        None
    }
}
