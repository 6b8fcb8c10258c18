/*
 * Lays out one block of sign-in info text as a wrapped paragraph whose line width, scale, colour
 * and casing depend on orientation and theme. The paragraph only exists after
 * SetPositionsOnRotate, so that call must come before drawing or before asking for its height.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Text;
using Spring.UI.Factory;
using Spring.UI.GenericUI;
using Spring.UI.Localization;
namespace Spring.UI.Panel.SubPanel.SignInInfo
{
    class LinkAccountDescription
    {
        public PixelDice.ParagraphTeletext Paragraph;
        public Vector2 Position;
        bool IsBottomText;
        string Text;
        public LinkAccountDescription(string textToDraw, bool forBottom = false)
        {
            IsBottomText = forBottom;
            Text = textToDraw;
        }
        public void DrawLinkAccountDescription(Vector2 offset, SpringFont springfont, SpriteBatch spritebatch)
        {
            Paragraph.DrawParagraphTeletext(AssetContainer.Font, spritebatch, offset,true);
        }
        //position
        public void SetPositionsOnRotate()
        {
            // The paragraph is rebuilt from the stored text on every call, so colour and casing
            // are reapplied each time.
            Paragraph = new PixelDice.ParagraphTeletext(false);
            float fontscale = SEngine.Rendering. OrientationMath.GetScaleToMatchRotation(3, false);
            //needed because some text effects vary on resolution differences
            float ResMulti = 3 / fontscale;
            float maxlinewidth = 210 * ResMulti;
            if (!Orientation.IsLandscape)//and the panel is smaller in portrait mode
            {
                maxlinewidth = 140 * Sengine.DifferenceInXWidthWhenInPortrait_ReductionMultiplierEquivilant;
            }
            Paragraph.SetUpParagraph(AssetContainer.Font, Text, maxlinewidth, fontscale, TextSettings.LineHeightMultiplier);
            Paragraph.AutoCompleteParagraph();

            Position = new Vector2(768, 200);
            Paragraph.linemaker.SetAllColours(ColourData.TextColour);
            // Upper-casing follows the theme at layout time, so a theme change only shows after
            // the next call.
            Paragraph.linemaker.UpperCase = Themes.CurrentTheme.RenderTextInCaps;
            if (IsBottomText)
            {
                Position.Y = 500;
            }

        }

        public float GetParagraphHeight()
        {
            return Paragraph.GetHeightOfParagraph();
        }
    }
}
