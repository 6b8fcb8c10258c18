/*
 * Builds a paragraph of save description text, laid out to a given width at scale 3 and coloured
 * with the panel header colour. It draws that paragraph at the caller's offset plus vLocation,
 * which the owning panel sets after construction.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Text;
using SEngine.Rendering;
using Spring.UI.Localization;
using Spring.UI.Utils;

namespace Spring.UI.Panel.SubPanel.CloudSave.ComparisonPanel
{
    class CloudDescriptor
    {
        PixelDice.ParagraphTeletext paragraph;

        float _scale = 3;

        string Text;

        public Vector2 vLocation;

        public CloudDescriptor(bool isCloudPlayer, float width)
        {
            // The cloud side strips its text out of the last loaded cloud save string. The other
            // side takes the custom text for the current game and discards the save string that
            // comes with it.
            if (isCloudPlayer)
            {
                CloudSaveStripper.StripCloudSaveString (BrasaVel.CloudSave.CloudSaveManager.LastLoadedCLoudSave, out Text);
            }
            else
            {
                string saveString;
                SpringUI_Main.GetCloudSaveInformation(out Text, out saveString);
            }

            
            paragraph = new PixelDice.ParagraphTeletext(false);
            paragraph.SetUpParagraphScaleCorrect(AssetContainer.Font, Text, width , _scale, 1);
            paragraph.AutoCompleteParagraph();
            paragraph.SetUpperCase(false);
            paragraph.linemaker.SetAllColours(ColourData.PanelHeaderTextColour);
        }

        public void UpdateCloudDescriptor(float deltaTime)
        {
            paragraph.UpdateParagraphTeleText(deltaTime);
        }

        public void DrawCloudDescriptor(Vector2 offset, SpringFont springfont, SpriteBatch spritebatch)
        {
            paragraph.DrawParagraphTeletext(springfont, spritebatch, offset + vLocation, true);
        }

        public void SetPositionsOnRotate()
        {

        }
    }
}
