/*
 * Extends GameObject with original, target and tolerance positions and an active flag for
 * dragging, alongside create, touch-update and draw entry points.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    class DraggedItem : GameObject
    {
        Vector2 TargetPosition;
        Vector2 OriginalPosition;
        Vector2 TargetTollerance;
        bool DragActive;
        public void CreateNewDragItem()
        {
        }

        public void UpdateDragItem(Vector2[] MultiTouchTouchLocations)
        {
        }

        public void DrawDragItem()
        {
        }
    }
}
