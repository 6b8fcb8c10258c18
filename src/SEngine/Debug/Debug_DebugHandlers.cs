/*
 * Debug drawing helpers: Debug_WhiteDot is a GameObject whose constructor takes a source rectangle
 * from a sprite sheet, centres its draw origin and applies a scale that defaults to 3.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SEngine.Debug
{
    public class Debug_RotateDevice
    {
        static int Counter = 0;

        public static void DoDebugRotate(GraphicsDeviceManager graphics, bool UseLowResScreen = false)
        {
        }
    }

    public class Debug_WhiteDot : GameObject
    {

        /// <summary>
        /// DrawRect is assigned before SetDrawOriginToCentre runs, and the scale is set last.
        /// </summary>
        public Debug_WhiteDot(Rectangle WhitePixelRect, float _scale = 3f)
        {
            DrawRect = WhitePixelRect;
            SetDrawOriginToCentre();
            scale = _scale;
        }

        public void DrawDebug_WhiteDot(SpriteBatch pointspritebatch, Vector2 Location_OrOffset, Texture2D SpriteSheet, bool IsWorldSpace = false, bool IsWorldDistanceSpace = false, float _ZDepth = 0f)
        {
        }
    }
}
