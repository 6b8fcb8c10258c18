/*
 * Keeps a horizontally tiled image covering the screen as the world offset moves.
 * UpdatePositionForWorldOffsetDistanceTileDraw shifts the object's world location by whole tile
 * widths so its screen-space left edge stays just off the left side, and it stores that tile width
 * in WidthForCalculation. DrawPositionForWorldOffsetDistanceTileDraw then draws copies spaced by
 * the stored width until the reference screen width is covered, so Update should run before Draw
 * each frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SEngine
{
    public class WorldOffsetDistanceTileDraw
    {
        float WidthForCalculation;
        GameObject ScreenResolutionGameObject;

        public WorldOffsetDistanceTileDraw()
        {
            ScreenResolutionGameObject = new GameObject();
            ScreenResolutionGameObject.DrawRect = new Rectangle(0, 0, (int)Sengine.ReferenceScreenRes.X, (int)Sengine.ReferenceScreenRes.Y);
        }

        public void UpdatePositionForWorldOffsetDistanceTileDraw(GameObject gameobject, bool ScrollOnXOnly = false, bool ScrollOnYOnly = false, bool TileOnX = true, bool TileOnYISNOTCODED = false) // tile the image correctly
        {
            Vector2 TestPosition, SomeOtherlocation;

            RenderMath.TranslateWorldOffsetDistanceToScreenSpace(gameobject, out TestPosition, out SomeOtherlocation, ScrollOnXOnly, ScrollOnYOnly);

            WidthForCalculation = gameobject.DrawRect.Width * gameobject.scale;
            // The on-screen tile width is the scaled source width divided by ZDepth_Inverted. Draw
            // reuses this field, so it holds the value from the last Update call.
            WidthForCalculation *= 1.0f/gameobject.ZDepth_Inverted;

            int NumberOfloops = 0;

            // A left edge right of 0 would leave a gap, so the object moves left by whole tiles
            // until the edge is at or past -width, landing between -2 and -1 widths; the counter
            // stops after 201 moves. An edge beyond -2 widths is moved right until it is back at
            // -2 widths or more.
            if (TestPosition.X > 0)
            {
                while (TestPosition.X > -WidthForCalculation)
                {
                    NumberOfloops++;
                    gameobject.vLocation.X -= WidthForCalculation;
                    TestPosition.X -= WidthForCalculation;

                    if (NumberOfloops > 200)
                        break;
                }
            }
            else if (TestPosition.X < -(WidthForCalculation * 2))
            {
                while (TestPosition.X < -(WidthForCalculation * 2))
                {
                    gameobject.vLocation.X += WidthForCalculation;
                    TestPosition.X += WidthForCalculation;
                }
            }
        }

        public void DrawPositionForWorldOffsetDistanceTileDraw(SpriteBatch pointspritebatch, Texture2D SpriteSheet, GameObject gameobject, bool ScrollOnXOnly = false, bool ScrollOnYOnly = false, float ScaleMultiplier = 1.0f)
        {
            Vector2 TestPosition, SomeOtherlocation;
            RenderMath.TranslateWorldOffsetDistanceToScreenSpace(gameobject, out TestPosition, out SomeOtherlocation, ScrollOnXOnly, ScrollOnYOnly);

            float WorldOffsetDistanceDrawOffsetOnScreen = gameobject.DrawRect.Width * gameobject.scale * (1.0f / gameobject.ZDepth_Inverted);

            float CompareDrawOffsetOnScreen = 0;

            int NumberOfLoops = 0;

            float WorldResolutionDrawOffset = TestPosition.X;

            float GetWorldRectWidth = gameobject.DrawRect.Width * gameobject.scale * Sengine.WorldOriginandScale.Z;

            // The loop length comes from stepping WorldResolutionDrawOffset by the width times
            // WorldOriginandScale.Z, while each copy's draw offset steps by WidthForCalculation.
            // For example, starting at -300 with a step of 400 on a 1920-wide reference screen
            // draws six copies.
            while (WorldResolutionDrawOffset < Sengine.ReferenceScreenRes.X)
            {
                gameobject.WorldOffsetDistanceDraw(pointspritebatch, SpriteSheet, false, false, ScrollOnXOnly, ScrollOnYOnly, ScaleMultiplier, CompareDrawOffsetOnScreen, 0f);

                NumberOfLoops++;
                CompareDrawOffsetOnScreen += WidthForCalculation;
                TestPosition.X += WorldOffsetDistanceDrawOffsetOnScreen;

                WorldResolutionDrawOffset += GetWorldRectWidth;
            }
        }
    }
}
