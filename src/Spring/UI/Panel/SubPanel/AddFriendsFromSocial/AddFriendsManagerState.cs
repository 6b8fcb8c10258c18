/*
 * Two states: choosing a source is 0, adding friends is 1.
 */
namespace Spring.UI.Panel.SubPanel.AddFriendsFromSocial
{
    enum AddFriendsManagerState
    {
        CHOOSE_SOURCE,
        ADDING_FRIENDS
    }
}
