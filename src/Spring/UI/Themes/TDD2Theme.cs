/*
 * Applies a preset theme that uses the nine-slice button style and one colour for every surface.
 * It leaves LineWidth unchanged.
 */
using Microsoft.Xna.Framework;
using SEngine;

namespace Spring.UI.Themes
{
    internal class TDD2Theme
    {
        internal static void SetTDD2Theme()
        {
            CurrentTheme.ButtonStyle = UIButtonStyle.NINE_SLICE;
            CurrentTheme.RenderTextInCaps = false;
            Vector3 TDD = new Vector3((float)20 / 255, (float)24 / 255, (float)194 / 255);

            ColourData.PopupFrameColour = TDD;
            ColourData.PanelHeaderColour = TDD;
            ColourData.PanelColour = TDD;
            ColourData.BottomBarColour = TDD;
            ColourData.ButtonColour = TDD;
            // Lightens each channel halfway toward white as 1 - (1 - c) × 0.5, so 0.2 becomes 0.6.
            // It reads ButtonColour, so it must come after ButtonColour is assigned.
            ColourData.ButtonHighlightColour= 
               new Vector3(
                   1f - ((1f - ColourData.ButtonColour.X) * 0.5f),
                   1f - ((1f - ColourData.ButtonColour.Y) * 0.5f),
                   1f - ((1f - ColourData.ButtonColour.Z) * 0.5f)
                    );
            ColourData.SocialLoginCategoryHeaderColour = new Vector3(0.3f, 0.3f, 0.3f);
            ColourData.QuickSetAllTextColour(Vector3.One);
            ColourData.ButtonFrameOutlineColour = new Vector3(1f, 0.8f, 0f);
        }
    }
}
