/*
 * Sets up one shared static sprite, Ray, with a fixed source rectangle, a fade, and a 1.5 scale.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PixelDice
{
    internal static class AwesomeRay
    {
        public static GameObject Ray = new GameObject();

        public static void SetUpAwesomeRay()
        {
            Ray.DrawtoRectangle = true;
            Ray.DrawRect = new Rectangle(328, 64, 384, 72);
            Ray.SetDrawOriginToCentre();
            // The X origin returns to 0 after centring, so scaling grows the sprite rightwards
            // from its left edge while staying vertically centred.
            Ray.DrawOrigin.X = 0;

            Ray.SetAlpha(false, 0.5f, 0f, 0f);
            Ray.scale = 1.5f;
        }
    }
}
