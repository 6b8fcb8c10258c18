/*
 * Lets the player choose between two cloud save comparison panels inside a popup. Both panels are
 * updated every frame. A press on panel 0 cancels, and a press on panel 1 confirms by sending the
 * stripped last-loaded cloud save to SpringUI_Main. Either choice starts the exit of both panels
 * and of the base dialog.
 */
using Spring.UI.Panel.SubPanel.CloudSave.ComparisonPanel;
using Spring.UI.Utils;

namespace Spring.UI.Popup.CloudSave
{
	class CloudSaveComparisonPopup:PopupDialogBase
	{
		CloudSaveComparisonPanel[] comparisonPanels;
		/// <summary>
		/// Set by Exit so that a second panel press during the exit triggers nothing.
		/// </summary>
		bool Exiting;

		public CloudSaveComparisonPopup(string text, int width=0, int height=0):base(text, width, height)
		{
			comparisonPanels=new CloudSaveComparisonPanel[2];
			comparisonPanels[0]=new CloudSaveComparisonPanel(false);
			comparisonPanels[1]=new CloudSaveComparisonPanel(true);
			Exiting=false;
		}

		public override void UpdatePopUp(SEngine.Player.Player player, BrasaVel.SocialManagerMain socialmanager, float DeltaTime)
		{
			base.UpdatePopUp(player, socialmanager, DeltaTime);

			if(comparisonPanels[0].UpdateCloudSaveComparisonPanel(player, DeltaTime)&&!Exiting)
			{
				CancelCloudSave();
				Exit();
			}

			if(comparisonPanels[1].UpdateCloudSaveComparisonPanel(player, DeltaTime)&&!Exiting)
			{
				ConfirmCloudSave();
				Exit();
			}

			// Once exiting, panel 1's ExitDone is called only after panel 0 reports done, and its
			// result is ignored.
			if(Exiting&&comparisonPanels[0].ExitDone())
			{
				comparisonPanels[1].ExitDone();
			}
		}

		void ConfirmCloudSave()
		{
			string Key;
			string str=CloudSaveStripper.StripCloudSaveString(BrasaVel.CloudSave.CloudSaveManager.LastLoadedCLoudSave, out Key);

			SpringUI_Main.SendCloudSaveInformation(str);
		}

		void CancelCloudSave()
		{
		}

		void Exit()
		{
			Exiting=true;
			comparisonPanels[0].Exit();
			comparisonPanels[1].Exit();
			Deactivate();
		}

		public override void DrawPopUp(SEngine.SpringFont springfont, Microsoft.Xna.Framework.Graphics.SpriteBatch spritebatch)
		{
			base.DrawPopUp(springfont, spritebatch);

			comparisonPanels[0].DrawCloudSaveComparisonPanel(Microsoft.Xna.Framework.Vector2.Zero,
				AssetContainer.SocialSprite, springfont, spritebatch);
			comparisonPanels[1].DrawCloudSaveComparisonPanel(Microsoft.Xna.Framework.Vector2.Zero,
				AssetContainer.SocialSprite, springfont, spritebatch);
		}

		public override void SetPositionsOnRotate()
		{
			base.SetPositionsOnRotate();

			// The base constructor calls this override before comparisonPanels is assigned, hence
			// the null check.
			if(comparisonPanels!=null)
			{
				comparisonPanels[0].SetPositionsOnRotate();
				comparisonPanels[1].SetPositionsOnRotate();
			}
		}
	}
}
