/*
 * Sets the About page header and builds an AboutPageText of type Us. Each frame it updates that
 * text against the root panel's start position, then draws it at the given offset. The spritesheet
 * and font passed to the draw method are not used.
 */
using Microsoft.Xna.Framework;
using Spring.UI.Panel;
using Spring.UI.Panel.SubPanel.AboutUs;
using SEngine.Player;
using Microsoft.Xna.Framework.Graphics;

namespace Spring.UI.OurGames
{
	class AboutUsManager
	{
		AboutPageText textsssssss;

		public AboutUsManager(PanelBase rootPanel)
		{
			rootPanel.SetHeaderText(Localization.TextDB.GetText(Localization.StringID.About));

			// The back button is hidden only when the flag and landscape both hold; in every other
			// case it is shown.
			if(FlagSettings.RemoveSubPanelBackButtonIfLandScape&&SEngine.Orientation.IsLandscape)
			{
				rootPanel.SetHeaderBackButtonActive(false);
			}
			else
			{
				rootPanel.SetHeaderBackButtonActive(true);
			}

			textsssssss=new AboutPageText(AboutPageType.Us);
		}

		public void UpdateAboutUsManager(Player player,float DeltaTime,PanelBase rootPanel)
		{
			textsssssss.UpdateAboutPageText(DeltaTime,player,rootPanel.GetPanelStartX());

			Vector2 origin=new Vector2(rootPanel.GetPanelStartX(),rootPanel.GetPanelStartY());
			textsssssss.ORigin=origin;
		}

		public void DrawAboutUsManager(Vector2 offset,Texture2D spritesheet,SEngine.SpringFont springfont,SpriteBatch spritebatch)
		{
			textsssssss.DrawAboutPageText(spritebatch,offset);
		}
	}
}
