/*
 * Applies a preset theme with white text and palette colours built from 0–255 channel values
 * divided by 255. It overwrites the static CurrentTheme and ColourData fields that it names and
 * leaves the rest as they were.
 */
using Microsoft.Xna.Framework;
using SEngine;

namespace Spring.UI.Themes
{
    internal class TDD1Theme
    {
        internal static void SetTDD1Theme()
        {
            CurrentTheme.RenderTextInCaps = false;
            CurrentTheme.ButtonStyle = UIButtonStyle.SIMPLEOUTLINE;
            CurrentTheme.LineWidth = 3f;
            Vector3 Backgroundcolour= new Vector3((float)0 / 255, (float)198 / 255, (float)255 / 255);
            Vector3 ButtonUnselColour= new Vector3((float)45 / 255, (float)45 / 255, (float)138 / 255);
            Vector3 ButtonColour = new Vector3((float)59 / 255, (float)86 / 255, (float)125 / 255);
            Vector3 NLdark = new Vector3((float)12 / 255, (float)39 / 255, (float)76 / 255);
            Vector3 NLlight = new Vector3((float)8 / 255, (float)25 / 255, (float)49 / 255);
            
            // Sets every text colour to white first; PanelHeaderTextColour is then assigned the
            // same white again explicitly.
            ColourData.QuickSetAllTextColour(Vector3.One);
            ColourData.PanelHeaderColour = NLlight;
            ColourData.PanelHeaderTextColour = Vector3.One;
            ColourData.PanelColour = NLdark;
            ColourData.ButtonColour = ButtonColour;
            // The highlight and the frame outline share the same colour.
            ColourData.ButtonHighlightColour = Backgroundcolour;
            ColourData.BottomBarColour = Vector3.Zero;
            ColourData.PopupFrameColour = NLdark;
            ColourData.SocialLoginCategoryHeaderColour = ButtonColour;
            ColourData.ButtonFrameOutlineColour = Backgroundcolour;
        }
    }
}
