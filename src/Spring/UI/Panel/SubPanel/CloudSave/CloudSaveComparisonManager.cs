using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Player;
using Spring.UI.Localization;
using Spring.UI.Panel.SubPanel.CloudSave;
using Spring.UI.Panel.SubPanel.CloudSave.ComparisonPanel;
using BrasaVel;
namespace Spring.UI.Panel.SubPanel.CloudSave
{
    /* This was going to be the cloud save comparison manager that appears after you have selected a cloud save from the cloud save manager, it was going
     * to show the two saves, with their details for comparison, where you could decide if the server save or local save was better.
     * But, this was unfinished because a confirm dialog box was used instead, this class isn't used anywhere, and the graphics haven't been finished, so the coordinates
     * aren't set */
    class CloudSaveComparisonManager
    {
        CloudSaveComparisonPanel[] comparisonPanels = null;
        bool Exiting;

        /// <summary>
        /// The constructor always throws, so no instance can exist. comparisonPanels is never
        /// filled, and every other method would index a null array.
        /// </summary>
        public CloudSaveComparisonManager(ref CloudSaveManagerState managerState)
        {
            throw new System.Exception("DONT USE THIS. THIS WAS HALF PORTED BY ALEX, THEN SAM FIXED THE LAYOUT, BUT SHIFTED TO A POPUP BECAUSE THAT WORKS BETTER");
        }

        public bool UpdateCloudSaveComparisonManager(Player player, float DeltaTime)
        {
            if (comparisonPanels[(int)CloudSaveComparisonPanelIndex.LEFT].UpdateCloudSaveComparisonPanel(player, DeltaTime))
            {
                // Exiting makes sure only the first panel pressed takes effect. Later presses are
                // ignored.
                if (!Exiting)
                {
                    CancelCloudSave();
                    Exit();
                }
            }
            if (comparisonPanels[(int)CloudSaveComparisonPanelIndex.RIGHT].UpdateCloudSaveComparisonPanel(player, DeltaTime))
            {
                if (!Exiting)
                {
                    ConfirmCloudSave();
                    Exit();
                }
            }

            // Returns true only after an exit has started and both panels have finished their
            // exit.
            if (Exiting && comparisonPanels[(int)CloudSaveComparisonPanelIndex.LEFT].ExitDone() == true && comparisonPanels[(int)CloudSaveComparisonPanelIndex.RIGHT].ExitDone() == true)
            {
                return true;
            }
            return false;
        }

        private void ConfirmCloudSave()
        {
        }

        private void CancelCloudSave()
        {
            //Nothing to do here, since there is no state OTHER than what is automatic!
        }

        private void Exit()
        {
            Exiting = true;
            comparisonPanels[(int)CloudSaveComparisonPanelIndex.LEFT].Exit();
            comparisonPanels[(int)CloudSaveComparisonPanelIndex.RIGHT].Exit();
        }

        public void DrawCloudSaveComparisonManager(Vector2 offset, Texture2D spritesheet, SpringFont springfont, SpriteBatch spritebatch)
        {
            comparisonPanels[(int)CloudSaveComparisonPanelIndex.LEFT].DrawCloudSaveComparisonPanel(offset, spritesheet, springfont, spritebatch);
            comparisonPanels[(int)CloudSaveComparisonPanelIndex.RIGHT].DrawCloudSaveComparisonPanel(offset, spritesheet, springfont, spritebatch);
        }

        public void SetPositionsOnRotate()
        {
            comparisonPanels[(int)CloudSaveComparisonPanelIndex.LEFT].SetPositionsOnRotate();
            comparisonPanels[(int)CloudSaveComparisonPanelIndex.RIGHT].SetPositionsOnRotate();
        }
    }
}
