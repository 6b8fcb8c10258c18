/*
 * Holds the colours and alpha settings a table hands to each CellEntity through SetColourData: RGB
 * colours as Vector3 for body cells, heading cells and their text, plus the base alpha, the
 * dimming step, and two flags for alternating alpha by column and by row.
 */
namespace Spring.UI.Colour
{
    public class TableColourData
    {
        public Microsoft.Xna.Framework.Vector3 RowCellColour;
        public Microsoft.Xna.Framework.Vector3 HeadingCellColour;
        public Microsoft.Xna.Framework.Vector3 TextColour;
        public Microsoft.Xna.Framework.Vector3 HeadingTextColour;
        public float AlphaMain;
        public float AlphaDiff;
        public bool WillPingPongAlphaVertical;
        public bool WillPingPongAlphaHorizontal;

        /// <summary>
        /// The first flag argument sets WillPingPongAlphaVertical; with all defaults, alternate
        /// cells drop from 0.6 to 0.5 or 0.2.
        /// </summary>
        public TableColourData(
            Microsoft.Xna.Framework.Vector3 _RowCellColour, Microsoft.Xna.Framework.Vector3 _HeadingCellColour, 
            Microsoft.Xna.Framework.Vector3 _TextColour, Microsoft.Xna.Framework.Vector3 _HeadingTextColour,
            float _AlphaMain = 0.6f, float _AlphaDiff = 0.3f, bool _WillPingPongAlpha = true, bool _WillPingPongAlphaHorizontal = true)
        {
            RowCellColour = _RowCellColour;
            HeadingCellColour = _HeadingCellColour;
            TextColour = _TextColour;
            HeadingTextColour = _HeadingTextColour;
            AlphaMain = _AlphaMain;
            AlphaDiff = _AlphaDiff;
            WillPingPongAlphaVertical = _WillPingPongAlpha;
            WillPingPongAlphaHorizontal = _WillPingPongAlphaHorizontal;
        }
    }
}
