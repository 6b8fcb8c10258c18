/*
 * Applies a preset theme. It builds a small local palette and assigns it to the static ColourData
 * fields, with the outline button style and a line width of 3. Colours it does not assign, such as
 * PanelHeaderTextColour or PopupTextColour when they are not covered by QuickSetAllTextColour,
 * keep their previous values.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;

namespace Spring.UI.Themes
{
    public class PrisonPlanetTheme
    {
        internal static void SetPrisonPlanetTheme()
        {
            CurrentTheme.RenderTextInCaps = false;
            CurrentTheme.ButtonStyle = UIButtonStyle.SIMPLEOUTLINE;
            CurrentTheme.LineWidth = 3f;
            // The palette entries are 0–255 channel values divided by 255, so 252 becomes about
            // 0.988.
            Vector3 WhiteScifiText = new Vector3((float)255 / 255, (float)252 / 255, (float)132 / 255);
            Vector3 BlueScifi = new Vector3((float)10 / 255, (float)38 / 255, (float)70 / 255);
            Vector3 BlackScifi = new Vector3((float)0 / 255, (float)0 / 255, (float)0 / 255);
            Vector3 RedScifi = new Vector3((float)107 / 255, (float)13 / 255, (float)55 / 255);
            Vector3 PurpleScifi = new Vector3((float)50 / 255, (float)2 / 255, (float)50 / 255);
            Vector3 DarkBlueScifi = new Vector3((float)11 / 255, (float)42 / 255, (float)78 / 255);
            // All text colours come only from this quick setter; no individual text colour is set
            // afterwards.
            ColourData.QuickSetAllTextColour(WhiteScifiText);

            ColourData.PanelHeaderColour = BlueScifi;
            ColourData.PanelColour = RedScifi;
            ColourData.ButtonColour = BlueScifi;
            ColourData.ButtonHighlightColour = WhiteScifiText;
            ColourData.BottomBarColour = Vector3.Zero;
            ColourData.PopupFrameColour = RedScifi;
            ColourData.SocialLoginCategoryHeaderColour = DarkBlueScifi;
            ColourData.ButtonFrameOutlineColour = WhiteScifiText;
        }
    }


}
