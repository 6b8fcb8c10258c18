/*
 * Works out where and how large a game object is drawn on screen, decides whether it is off
 * screen, and then draws it. Each of the three position methods overwrites the shared
 * DrawLocation, DrawScale and IsCulled fields, so one of them must run for an object before
 * PrecalculatedDraw, which draws with whatever the last call left. The two world-space methods
 * translate to screen space, add camera shake and the zoom-origin offset, and then pass through
 * RenderMath.Reposition and Rescale. SetPositions skips the translation, shake and zoom steps.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SEngine
{
    class GameObjectPositionCalculator
    {
        /// <summary>
        /// Screen position, scale and cull result from the most recent position call, all read by
        /// PrecalculatedDraw.
        /// </summary>
        Vector2 DrawLocation;
        float DrawScale;
        bool IsCulled;

        public GameObjectPositionCalculator()
        {
            IsCulled = false;
        }

        public void UpdateWorldOffsetDrawPositions(GameObject G_object, Vector2 Offset, float AdjustedWOrldScale, bool CheckCull = true)
        {
            // Reset first so that a call with CheckCull false never keeps an earlier object's cull
            // result.
            IsCulled = false;
            DrawLocation = RenderMath.TranslateWorldSpaceToScreenSpace(G_object.vLocation + Offset);
            DrawLocation += CameraShake.CameraShakeOffset;
            DrawLocation += Sengine.ZoomOriginDrawOffset * AdjustedWOrldScale;
            DrawLocation = RenderMath.Reposition(DrawLocation);
            DrawScale = RenderMath.Rescale(G_object.scale * AdjustedWOrldScale);

            if (CheckCull)
                IsCulled = CheckCulling(G_object.DrawOrigin, G_object.DrawRect);
        }

        /// <summary>
        /// Returns true (cull) unless the scaled sprite box overlaps the screen on both axes. The
        /// box runs from location minus origin times scale to location plus (size minus origin)
        /// times scale. For example, X -50, width 40, origin 0 and scale 1 give a right edge of
        /// -10, which is not above 0, so the object is culled.
        /// </summary>
        private bool CheckCulling(Vector2 DrawOrigin, Rectangle DrawRect)
        {
            bool DontCull = true;
            if (DrawLocation.Y + ((DrawRect.Height - DrawOrigin.Y) * DrawScale) > 0
                && DrawLocation.Y - (DrawOrigin.Y * DrawScale) < Game1.ScreenResolution.Y
                && DrawLocation.X + ((DrawRect.Width - DrawOrigin.X) * DrawScale) > 0
                && DrawLocation.X - (DrawOrigin.X * DrawScale) < Game1.ScreenResolution.X)
            {
                DontCull = false;
            }
            return DontCull;
        }

        public void UpdateWorldOffsetDistanceDrawPosition(GameObject g_object, Vector2 Offset, float ZDepth_Inverted, bool XOnly = false, bool YOnly = false, bool CheckCull = true, bool UseZDepthForcale = false)
        {
            IsCulled = false;
            // Offset of the object from the world origin, scaled by the inverted depth. For
            // example, origin X 100, object X 300 and factor 0.5 give a distance of 100, so the
            // draw X is 200.
            Vector2 Distance = Offset + g_object.vLocation - new Vector2(Sengine.WorldOriginandScale.X, Sengine.WorldOriginandScale.Y);
            Distance *= ZDepth_Inverted;
            DrawLocation = Distance + new Vector2(Sengine.WorldOriginandScale.X, Sengine.WorldOriginandScale.Y);

            // XOnly keeps the unscaled Y, and YOnly keeps the unscaled X, so the depth effect
            // applies to only one axis.
            if (XOnly == true)
                DrawLocation.Y = g_object.vLocation.Y + Offset.Y;
            if (YOnly == true)
                DrawLocation.X = g_object.vLocation.X + Offset.X;
            DrawLocation = RenderMath.TranslateWorldSpaceToScreenSpace(DrawLocation);
            DrawLocation += CameraShake.CameraShakeOffset;
            DrawLocation += Sengine.ZoomOriginDrawOffset * Sengine.WorldOriginandScale.Z;

            DrawLocation = RenderMath.Reposition(DrawLocation);

            // The depth factor also shrinks or enlarges the sprite only when UseZDepthForcale is
            // set.
            if (UseZDepthForcale)
                DrawScale = RenderMath.Rescale(g_object.scale * Sengine.WorldOriginandScale.Z * ZDepth_Inverted);
            else
                DrawScale = RenderMath.Rescale(g_object.scale * Sengine.WorldOriginandScale.Z);

            if (CheckCull)
                IsCulled = CheckCulling(g_object.DrawOrigin, g_object.DrawRect);
        }

        /// <summary>
        /// Treats vLocation plus Offset as already in screen space, so there is no world
        /// translation, shake or zoom offset.
        /// </summary>
        public void SetPositions(GameObject G_Object, Vector2 Offset, bool CheckCull = true)
        {
            IsCulled = false;
            DrawScale = RenderMath.Rescale(G_Object.scale);
            DrawLocation = RenderMath.Reposition(G_Object.vLocation + Offset);
            if (CheckCull)
                IsCulled = CheckCulling(G_Object.DrawOrigin, G_Object.DrawRect);
        }

        /// <summary>
        /// Multiplies the colour by fAlpha for fading. DrawRect is the source rectangle here, while
        /// culling used the object's own DrawRect.
        /// </summary>
        public void PrecalculatedDraw(SpriteBatch spritebatch, Texture2D texture, BObject G_Obj, Rectangle DrawRect)
        {
            if(IsCulled == false)
                spritebatch.Draw(texture, DrawLocation, DrawRect, G_Obj.GetColour() * G_Obj.fAlpha, G_Obj.Rotation, G_Obj.DrawOrigin, DrawScale, SpriteEffects.None, 0f);
        }
    }
}
