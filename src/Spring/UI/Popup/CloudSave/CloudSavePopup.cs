/*
 * Shows a message with one OK dismiss button; any press reported by UpdatePopUpButtons deactivates
 * it.
 */
using Spring.UI.Localization;

namespace Spring.UI.Popup.CloudSave
{
	class CloudSavePopup:PopupDialogBase
	{
		public CloudSavePopup(string text):base(text)
		{
			AddButton(TextDB.GetText(StringID.OK), true);
		}

		public override void UpdatePopUp(SEngine.Player.Player player, BrasaVel.SocialManagerMain socialmanager, float DeltaTime)
		{
			base.UpdatePopUp(player, socialmanager, DeltaTime);

			int button_pressed=-1;
			UpdatePopUpButtons(player, DeltaTime, out button_pressed);

			if(button_pressed>-1)
			{
				Deactivate();
			}
		}
	}
}
