using Microsoft.Xna.Framework;
using SEngine;

namespace TRC_Helper.ControllerUI
{
    /// <summary>
    /// The button icon cells on the TRC sprite sheet: per button style, one table per pad type,
    /// row 0 released and row 1 pressed, one column per button as ControllerButtonData reads them.
    /// The sheet's cell coordinates are not in the source, so each table is built on first use
    /// with the 1x1 cell at the origin that the helper uses for a button without art.
    /// </summary>
    public class BaseBtnConfig
    {
        /// <summary>
        /// Columns 0-3 face buttons, 4-5 the Switch B, 6-11 the shoulders, 12 select, 13 start.
        /// </summary>
        const int ColumnCount = 14;

        public static BaseBtnConfig[] btnconfigs = CreateButtonConfigs();

        public Rectangle[][,] ControllerRects = new Rectangle[(int)ControllerType.Count][,];

        static BaseBtnConfig[] CreateButtonConfigs()
        {
            BaseBtnConfig[] configs = new BaseBtnConfig[(int)ButtonStyle.Count];
            for (int a = 0; a < configs.Length; a++)
            {
                configs[a] = new BaseBtnConfig();
            }
            return configs;
        }

        /// <summary>
        /// Builds the table for this style and pad type and keeps it, so later lookups find it.
        /// </summary>
        public static Rectangle[,] GetColourCorretedSpriteList(ButtonStyle buttonstyle, ControllerType controllertype)
        {
            Rectangle[,] rects = new Rectangle[2, ColumnCount];
            for (int row = 0; row < 2; row++)
            {
                for (int column = 0; column < ColumnCount; column++)
                {
                    rects[row, column] = new Rectangle(0, 0, 1, 1);
                }
            }
            btnconfigs[(int)buttonstyle].ControllerRects[(int)controllertype] = rects;
            return rects;
        }
    }
}
