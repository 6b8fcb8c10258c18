/*
 * Applies a preset theme that uses the outline button style, black and yellow text, and the named
 * palette colours. Unlike the other presets, it also replaces the shared table colour set.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SEngine;
using Spring.Comms;
using Spring.UI.Colour;
using Microsoft.Xna.Framework.Input.Touch;

namespace Spring.UI.Themes
{
    public class TinyDecksAndDungeonsTheme
    {
        internal static void SetTinyDecksAndDungeonTheme()
        {
           CurrentTheme.RenderTextInCaps = false;
            CurrentTheme.ButtonStyle = UIButtonStyle.SIMPLEOUTLINE;
            CurrentTheme.LineWidth = 3f;
            Vector3 Black = Vector3.Zero;
            // Dividing the whole vector by 255f turns 0–255 channels into 0–1 floats, so 240
            // becomes about 0.941.
            Vector3 Yellow = new Vector3(240, 220, 3) / 255f;
            Vector3 Orange = new Vector3(157, 122, 2) / 255f;
            Vector3 Red = new Vector3(157, 25, 59) / 255f;
            Vector3 YELLOW = new Vector3(255, 185, 0) / 255f;
            Vector3 Grey = new Vector3(72, 72, 72) / 255f;
            Vector3 LightGrey = new Vector3(117, 117, 117) / 255f;
            Vector3 Cloud = new Vector3(0.57254905f, 0.65882355f, 0.7921569f);
            Vector3 Blue = new Vector3(((float)61) / 255, ((float)90) / 255, ((float)135) / 255);
            Vector3 Green = new Vector3(((float)61) / 255, ((float)135) / 255, ((float)62) / 255);
            Vector3 Purple = new Vector3(((float)136) / 255, ((float)95) / 255, ((float)197) / 255);
            Vector3 Lavendar = new Vector3(((float)163) / 255, ((float)131) / 255, ((float)210) / 255);


            // Every text colour is cleared to black first, then four of them are overwritten with
            // YELLOW. Running the quick setter after those lines would undo them.
            ColourData.QuickSetAllTextColour(Vector3.Zero);
            ColourData.PanelHeaderTextColour = YELLOW;
            ColourData.PopupTextColour = YELLOW;
            ColourData.TextColour = YELLOW;
            ColourData.FriendCodeTextColour = YELLOW;


            ColourData.PanelHeaderColour = Vector3.Zero;

            ColourData.PanelColour = Red;
            ColourData.ButtonColour = Yellow;
            ColourData.ButtonHighlightColour = Vector3.Zero;
            ColourData.BottomBarColour = Vector3.Zero;
            ColourData.PopupFrameColour = Red;
            ColourData.SocialLoginCategoryHeaderColour = Grey;
            ColourData.ButtonFrameOutlineColour = Orange;
            // Builds the table colours from Orange and Grey with two white entries.
            ColourData.TableColourData = new TableColourData(Orange, Grey, Vector3.One, Vector3.One);
        }
    }


}
