/*
 * Draws four corner brackets around a character to mark it as highlighted. Each corner is a 3×3
 * sprite at scale 4. UpdateHighlightQuad places the corners in world space from the character's
 * location, size and flight height. SetUpHighlightQuadForMenu places them as a square around (0,0)
 * for menus. DrawHighlightQuad renders whichever placement matches its DrawForMenu flag, so the
 * matching setup call must come first.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine.Localization;
using SEngine.Objects;

namespace PixelDice
{
    [Serializable]
    public class HighlightQuad
    {
        private GameObject TopLeft, TopRight, BottomLeft, BottomRight;

        public HighlightQuad()
        {
            setdefaults(ref TopLeft);

            setdefaults(ref TopRight);

            // Each corner's origin is set at its outer corner, so the point placed at vLocation is
            // the bracket's outer tip. TopLeft keeps the default rectangle and origin (0,0).
            TopRight.DrawRect = new Rectangle(184, 6, 3, 3);
            TopRight.DrawOrigin = new Vector2(3, 0);

            setdefaults(ref BottomLeft);

            BottomLeft.DrawRect = new Rectangle(182, 8, 3, 3);
            BottomLeft.DrawOrigin = new Vector2(0, 3);

            setdefaults(ref BottomRight);

            BottomRight.DrawRect = new Rectangle(184, 8, 3, 3);
            BottomRight.DrawOrigin = new Vector2(3,3);

        }

        /// <summary>
        /// Takes the field by ref because it assigns a new GameObject to it. The alpha and sprite
        /// set here are shared defaults that the constructor then overrides per corner.
        /// </summary>
        void setdefaults(ref GameObject go)
        {
            go = new GameObject();
            go.DrawtoRectangle = true;
            go.SetAlpha(false, 0f, 0.8f, 0.8f);
            go.DrawRect = new Rectangle(182, 6, 3, 3);
            go.scale = 4f;
            go.DrawOrigin = new Vector2(0, 0);
        }


       



        public void UpdateHighlightQuad(float DeltaTime, float CharacterScale, Vector2 Location, Rectangle drawrectan, int HeadHeight, int MonsterWidth, int MonsterFlightHeight)
        {
            // Half width adds 4 pixels of margin to the monster width. For example, width 11 at
            // scale 2 gives (15/2)·2 = 15 on each side of Location.X.
            float RectHalfWidth = ((MonsterWidth + 4) / 2.0f) * CharacterScale;//find each corners respective location and offet it
            float RectHalfHeight = (HeadHeight * CharacterScale + (Game1.PixelScale * 3f)) * Game1.ScreenRatioUpwardsMultiplier.Y;
            float FlyingM = MonsterFlightHeight * CharacterScale* Game1.ScreenRatioUpwardsMultiplier.Y;
             // The bottom corners sit at the lifted foot line, Location.Y - FlyingM. The top
             // corners sit the full RectHalfHeight above them.
             TopLeft.vLocation = new Vector2(Location.X - RectHalfWidth, Location.Y - FlyingM - RectHalfHeight);
             TopRight.vLocation = new Vector2(Location.X + RectHalfWidth, Location.Y - FlyingM-RectHalfHeight);
             BottomLeft.vLocation = new Vector2(Location.X - RectHalfWidth, Location.Y - FlyingM);
             BottomRight.vLocation = new Vector2(Location.X + RectHalfWidth, Location.Y - FlyingM);
        }

        public void SetUpHighlightQuadForMenu(float CharacterScale, Rectangle drawrectan)
        {
            // Forms a square centred on (0,0). For example, a 16-wide rectangle at scale 2 gives a
            // half side of 8·2.3 = 18.4. Drawing adds XWalkOffset to place it.
            float RectHalfWidth = 0.5f*drawrectan.Width;
            RectHalfWidth *= CharacterScale+ 0.3f;
            TopLeft.vLocation = new Vector2(-RectHalfWidth, -RectHalfWidth);
            TopRight.vLocation = new Vector2( RectHalfWidth, -RectHalfWidth);
            BottomLeft.vLocation = new Vector2(-RectHalfWidth, RectHalfWidth);
            BottomRight.vLocation = new Vector2(RectHalfWidth, RectHalfWidth);
        }

        public void DrawHighlightQuad(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet,bool DrawForMenu, Vector2 XWalkOffset,float AlphaMultiplier)
        {
            if(DrawForMenu)
            {
                TopLeft.Draw(pointspritebatchtoplayer, SpriteSheet, TopLeft.vLocation + XWalkOffset, 2f, 0, true, TopLeft.DrawRect, TopLeft.fAlpha* AlphaMultiplier, TopLeft.GetColour());
                TopRight.Draw(pointspritebatchtoplayer, SpriteSheet, TopRight.vLocation + XWalkOffset, 2f, 0, true, TopRight.DrawRect, TopRight.fAlpha* AlphaMultiplier, TopRight.GetColour());
                BottomLeft.Draw(pointspritebatchtoplayer, SpriteSheet, BottomLeft.vLocation + XWalkOffset, 2f, 0, true, BottomLeft.DrawRect, BottomLeft.fAlpha * AlphaMultiplier, BottomLeft.GetColour());
                BottomRight.Draw(pointspritebatchtoplayer, SpriteSheet, BottomRight.vLocation + XWalkOffset, 2f, 0, true, BottomRight.DrawRect, BottomRight.fAlpha * AlphaMultiplier, BottomRight.GetColour());
            }
            else
            {
                // All four corners share scale 4 from setdefaults, so passing TopLeft.scale gives
                // each corner the same size.
                TopLeft.WorldOffsetDrawCustomWorldScale(TopLeft.vLocation, Game1.WorldOriginandScale.Z, TopLeft.scale, pointspritebatchtoplayer, SpriteSheet);
                TopRight.WorldOffsetDrawCustomWorldScale(TopRight.vLocation, Game1.WorldOriginandScale.Z, TopLeft.scale, pointspritebatchtoplayer, SpriteSheet);
                BottomLeft.WorldOffsetDrawCustomWorldScale(BottomLeft.vLocation, Game1.WorldOriginandScale.Z, TopLeft.scale, pointspritebatchtoplayer, SpriteSheet);
                BottomRight.WorldOffsetDrawCustomWorldScale(BottomRight.vLocation, Game1.WorldOriginandScale.Z, TopLeft.scale, pointspritebatchtoplayer, SpriteSheet);
            }
           


        }
    }
}
