/*
 * Draws a horizontal bar with an icon at its left: a white outer frame, a black interior one pixel
 * smaller on each side, and one or two fills that grow rightward from the interior's left edge.
 * The constructor fixes the fill widths once from its two fractions. UpdateAffinityBar animates
 * only the newer fill's colour. DrawAffinityBar lays the parts out each frame relative to Position
 * plus the caller's offset, and draws the newer fill first so the older one covers its left part.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;

#endregion

namespace PixelDice.Affinity
{
    class AffinityBar
    {
        SEngine.GameObject Icon;
        Vector2 VScaleFilling;
        Vector2 VSCaleNew;
        /// <summary>
        /// VScaleBlackHole is the interior size, the outer size minus 2; it is recomputed at every
        /// draw.
        /// </summary>
        Vector2 VScaleOuter,VScaleBlackHole;
        SEngine.GameObject FrameOuter,FrameCentre,Filling,NewFilling;
        public Vector2 Position;

        public AffinityBar(float Fullness,float FullnesLessOnePercent,bool IsSmall = false)
        {
            Icon = new SEngine.GameObject();
            Icon.DrawRect = new Rectangle(495, 236, 9, 8);
            Icon.SetDrawOriginToCentre();


            VScaleOuter = new Vector2(140, 16);
            if (IsSmall)
            {
                VScaleOuter.X = 80;
            }


            // The default interior is 138x14, or 78x14 for the small bar.
            VScaleBlackHole = new Vector2(VScaleOuter.X - 2, VScaleOuter.Y - 2);

            FrameOuter = new SEngine.GameObject();
            FrameOuter.DrawRect = Game1.WhitePixelRect;
            FrameOuter.SetDrawOriginToCentre();
            FrameOuter.SetAllColours(1, 1, 1);

            FrameCentre = new SEngine.GameObject();
            FrameCentre.DrawRect = Game1.WhitePixelRect;
            FrameCentre.SetDrawOriginToCentre();
            FrameCentre.SetAllColours(0, 0, 0);

            Filling = new SEngine.GameObject();
            Filling.DrawRect = Game1.WhitePixelRect;
            Filling.SetDrawOriginToPoint(DrawOriginPosition.CentreLeft);
            // Filling and NewFilling stretch the same white pixel with different tints; their
            // centre-left origin makes each grow rightward from where it is drawn.
            Filling.SetAllColours(1, 162.0f/255, 225.0f/255);

            NewFilling = new SEngine.GameObject();
            NewFilling.DrawRect = Game1.WhitePixelRect;
            NewFilling.SetDrawOriginToPoint(DrawOriginPosition.CentreLeft);
            NewFilling.SetAllColours(1, 190.0f / 255, 245.0f / 255);
         




            VScaleFilling = VScaleBlackHole;
            VSCaleNew = VScaleBlackHole;
            // Both widths scale the interior width: with Fullness 0.5 and FullnesLessOnePercent
            // 0.4, NewFilling is 69 wide and Filling 55.2, so a 13.8-wide band of the newer tint
            // shows past the older fill.
            VScaleFilling.X *= FullnesLessOnePercent;
            VSCaleNew.X *= Fullness;


            NewFilling.bActive = true;
            // A negative FullnesLessOnePercent hides NewFilling and gives Filling the full
            // Fullness width, so only one fill shows.
            if (FullnesLessOnePercent < 0)
            {
                NewFilling.bActive = false;
                VScaleFilling = VSCaleNew;
                
            }


        }

        public void UpdateAffinityBar(float DeltaTime)
        {
            NewFilling.ColourCycle(0.3f, 1, 190.0f / 255, 245.0f / 255, 1, 1, 1);
            NewFilling.UpdateColours(DeltaTime);
        }

        public void DrawAffinityBar(Vector2 Offset, float ALphaMult)
        {
            Offset+= Position;
            Icon.fAlpha = ALphaMult;
            FrameOuter.fAlpha= ALphaMult;
            FrameCentre.fAlpha= ALphaMult;
            Filling.fAlpha = ALphaMult;
            NewFilling.fAlpha = ALphaMult;

            // For the 140-wide bar the icon sits at x = -73, left of the frame's centre.
            Icon.vLocation.X = -VScaleOuter.X*0.5f;
            Icon.vLocation.X -= 3;
            FrameOuter.vLocation.X = 5;

            // The interior height is recomputed each draw from the screen ratio multiplier, and
            // the fills copy it below so they always match the interior.
            VScaleBlackHole = new Vector2(VScaleOuter.X - 2, VScaleOuter.Y - (2 * Sengine.ScreenRatioUpwardsMultiplier.Y));

            Icon.Draw(AssetContainer.pointspritebatch, AssetContainer.HUDSheet, Offset);
            FrameOuter.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset,VScaleOuter);
            // From here the offset includes the frame's shift, so the interior and the fills stay
            // centred in the frame.
            Offset += FrameOuter.vLocation;
            FrameCentre.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, VScaleBlackHole);
            // Moves to the interior's left edge, where both centre-left fills start.
            Offset.X -= VScaleBlackHole.X * 0.5f;

            if (NewFilling.bActive)
            {
                VSCaleNew.Y = VScaleBlackHole.Y;
                NewFilling.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, VSCaleNew
                );
            }
            VScaleFilling.Y = VScaleBlackHole.Y;
            Filling.Draw(AssetContainer.pointspritebatch, AssetContainer.SpriteSheet, Offset, VScaleFilling);
        }
    }
}
