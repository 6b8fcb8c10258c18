/*
 * Builds the heading for one comparison column, choosing either the cloud save title or the
 * current save title. It lays the heading out as a paragraph to the given width in the popup text
 * colour. The scale comes from the orientation helper with base 4. The heading is drawn at the
 * caller's offset plus vLocation, which the owning panel sets.
 */
using SEngine;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Text;
using Spring.UI.Localization;
using SEngine.Rendering;

namespace Spring.UI.Panel.SubPanel.CloudSave.ComparisonPanel
{
    class ComparisonPanelHeader: GameObject
    {
        PixelDice.ParagraphTeletext paragraph;

        string Text;

        public ComparisonPanelHeader(bool isCloudPlayer, float width)
        {

            if (isCloudPlayer)
            {
                Text = TextDB.GetText(StringID.CloudComparisonCloudSave);
            }
            else
            {
                Text = TextDB.GetText(StringID.CloudComparisonCurrentSave);
            }

            // The scale field must be set before the paragraph below is built, because the layout
            // reads it at that point.
            this.scale = OrientationMath.GetScaleToMatchRotation(4);            
       
            paragraph = new PixelDice.ParagraphTeletext(false);
            paragraph.SetUpParagraphScaleCorrect(AssetContainer.Font, Text, width, scale, 1);
            paragraph.AutoCompleteParagraph();
            paragraph.SetUpperCase(false);
            paragraph.linemaker.SetAllColours(ColourData.PopupTextColour);
        }

        public void UpdateComparisonPanelHeader(float deltaTime)
        {
            paragraph.UpdateParagraphTeleText(deltaTime);
        }

        public void DrawComparisonPanelHeader(Vector2 offset, SpringFont springfont, SpriteBatch spritebatch)
        {
            paragraph.DrawParagraphTeletext(springfont, spritebatch, offset + vLocation, true);
        }

        public void SetPositionsOnRotate()
        {
            this.scale = OrientationMath.GetScaleToMatchRotation(4);
        }
    }
}
