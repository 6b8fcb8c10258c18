/*
 * Opens an empty 768 by 512 popup whose update does nothing, not even the base popup update.
 */
using Microsoft.Xna.Framework;
using Spring.UI.Localization;
using BrasaVel;

namespace Spring.UI.Popup
{
    class ViewClanInfoPopup : PopupDialogBase
    {
        public ViewClanInfoPopup() 
            : base("", 768, 512)
        { }


        public override void UpdatePopUp(SEngine.Player.Player player, SocialManagerMain socialmanager, float deltaTime)
        {

        }
    }
}
