/*
 * Applies one preset theme by overwriting the static CurrentTheme fields and a set of static
 * ColourData colours. Any colour not assigned here keeps whatever value an earlier theme or the
 * defaults left.
 */
using Microsoft.Xna.Framework;
using SEngine;

namespace Spring.UI.Themes
{
    public class LegendOfEvilTheme
    {
        internal static void SetLegendOfEvilTheme()
        {
            CurrentTheme.RenderTextInCaps = false;
            CurrentTheme.ButtonStyle = UIButtonStyle.SIMPLEOUTLINE;
            CurrentTheme.LineWidth = 3f;
            ColourData.TextColour = Vector3.Zero;
            ColourData.PanelHeaderColour = Vector3.Zero;
            ColourData.PanelHeaderTextColour = Vector3.One;
            // Each channel is a 0–255 value divided by 255 to give the 0–1 float that Vector3
            // colours use; 115 becomes about 0.451.
            ColourData.PanelColour = new Vector3((float)115 / 255, (float)30 / 255, (float)35 / 255);
            ColourData.ButtonColour = Vector3.Zero;
            ColourData.ButtonHighlightColour = Vector3.Zero;
            ColourData.ButtonTextColour = Vector3.One;
            ColourData.BottomBarColour = Vector3.Zero;
            ColourData.PopupFrameColour = new Vector3((float)44 / 255, (float)44 / 255, (float)44 / 255);
            ColourData.PopupTextColour = Vector3.One;
            ColourData.SocialLoginCategoryHeaderColour =new Vector3((float)70 / 255, (float)70 / 255, (float)70 / 255);
            ColourData.ButtonFrameOutlineColour = Vector3.One;
        }
    }


}
