/*
 * Global static palette of RGB colours stored as Vector3 with components in 0..1. Fields without
 * an initializer stay (0,0,0) until set. QuickSetAllTextColour writes one colour into the five
 * text-colour fields, FriendCodeTextColour included, but leaves SelectedCellColour and the panel
 * colours alone.
 */
using Microsoft.Xna.Framework;
using Spring.UI.Colour;

namespace Spring.UI
{
    public class ColourData
    {
        public ColourData()
        {
        }

        public static void QuickSetAllTextColour(Vector3 colour)
        {
            TextColour = colour;
            ButtonTextColour = colour;
            PanelHeaderTextColour = colour;
            PopupTextColour = colour;
            FriendCodeTextColour = colour;
        }


        public static Vector3 PopupFrameColour;
        public static Vector3 PanelHeaderColour;
        public static Vector3 PanelColour;
        public static Vector3 BottomBarColour;
        public static Vector3 ButtonColour;
        public static Vector3 ButtonHighlightColour;

        public static Vector3 TextColour;
        public static Vector3 ButtonTextColour;
        public static Vector3 PanelHeaderTextColour;
        public static Vector3 PopupTextColour;

        public static Vector3 SelectedCellColour;


        /// <summary>
        /// Dividing by 255f maps 8-bit channels to 0..1, for example 236 / 255f ≈ 0.925; integer
        /// division would give 0.
        /// </summary>
        internal static Vector3 CreamyTextColour = new Vector3(236 / 255f, 234 / 255f, 197 / 255f);
        internal static Vector3 UI_WoodPale = new Vector3(0.4f, 76 / 255f, 0.2f);

        internal static TableColourData TableColourData = new TableColourData(
                new Vector3(0.1f, 0.1f, 0.3f),
                new Vector3(0.2f, 0.5f, 0.5f),
                Vector3.One,
                Vector3.One,
                1,
                0.1f,
                true,
                true
                );

        public static Vector3 ButtonFrameOutlineColour = new Vector3(1, 0.8f, 0);
        public static Vector3 SocialLoginCategoryHeaderColour = new Vector3(0.3f, 0.3f, 0.3f);
        /// <summary>
        /// Starts as white, but QuickSetAllTextColour replaces it with the shared text colour.
        /// </summary>
        public static Vector3 FriendCodeTextColour = Vector3.One;
    }
}
