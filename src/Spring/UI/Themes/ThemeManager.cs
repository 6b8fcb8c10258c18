/*
 * Sets up the starting theme state: plain button style, no caps, and default colours of black text
 * on white panels with white text on black headers and buttons.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

namespace Spring.UI.Themes
{
    internal class ThemeManager
    {
        internal static void Init()
        {
            CurrentTheme.RenderTextInCaps = false;
            CurrentTheme.ButtonStyle = UIButtonStyle.SIMPLE;
            SetColoursToDefault();
        }

        private static void SetColoursToDefault()
        {
            // Only these ten colours are reset; others, such as ButtonFrameOutlineColour, keep any
            // earlier value.
            ColourData.TextColour = Vector3.Zero;
            ColourData.PanelHeaderColour = Vector3.Zero;
            ColourData.PanelHeaderTextColour = Vector3.One;
            ColourData.PanelColour = Vector3.One;
            ColourData.ButtonColour = Vector3.Zero;
            ColourData.ButtonHighlightColour = Vector3.Zero;
            ColourData.ButtonTextColour = Vector3.One;
            ColourData.BottomBarColour = Vector3.Zero;
            ColourData.PopupFrameColour = Vector3.Zero;
            ColourData.PopupTextColour = Vector3.One;
        }


        internal static void SetPresetTheme(UITheme UItheme , bool renderTextInCaps = false)
        {
        }


    }


}
