/*
 * Draws a pulsing "ready to build" icon over a map piece: an icon sprite with a 28x28 frame behind
 * it, at scale 3, with its colour cycled on every update. The dice smasher building gets a shifted
 * draw origin so the icon sits correctly over that structure. Drawing turns the piece's world
 * position plus a scaled centring offset into screen space before drawing the frame and then the
 * icon.
 */
using SEngine;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using PixelDice;
using PixelDice.GenericUI;
using PixelDice.Overworld;
using PixelDice.Overworld.MapPieceTypes;

namespace PixelDice.Overworld.MapPieceTypes.Building
{
    class ReadyToBuildTool : GameObject
    {
        Rectangle FrameRect;

        public ReadyToBuildTool(MapPieceType piecetype)
        {
            DrawRect = new Rectangle(92 + 2, 290 + 0, 28, 24);
            FrameRect = new Rectangle(122, 290, 28, 28);
            SetDrawOriginToCentre();
            scale = 3;

            // The shift is applied after SetDrawOriginToCentre, so it adds to the centred origin.
            if (piecetype == MapPieceType.Structure_HomeVillage_DiceSmasherBuilding)
            {
                DrawOrigin.X += 17;
                DrawOrigin.Y += 15;
            }
        }

        public void UpdateBuildTool(float DeltaTime)
        {
            ColourCycle(0.5f, 1, 1f, 0, 1, 1, 0.8f);
            UpdateColours(DeltaTime);
        }

        public void DrawBuildTool(SpriteBatch pointspritebatch, Texture2D OverWorldSheet, Vector2 PieceLocationPlusOffetInWorldSpace, Vector2 OffsetToCenter, float PieceScale)
        {
            // The centring offset is multiplied by the piece's scale before the translation to
            // screen space.
            vLocation = Game1.TranslateLocationToWorldOffsetandScale(PieceLocationPlusOffetInWorldSpace + (OffsetToCenter * PieceScale));
            // The frame is drawn before the icon, using the screen location stored in vLocation
            // just above.
            Draw(pointspritebatch, OverWorldSheet, vLocation, scale, 0, true, FrameRect, 1, Color.White, DrawOrigin + new Vector2(2,2));
            Draw(pointspritebatch, OverWorldSheet);

        }
    }
}
