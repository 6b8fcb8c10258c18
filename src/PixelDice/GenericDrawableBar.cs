/*
 * Draws a horizontal bar in four layers from the one-pixel white sprite: a white frame FrameWidth
 * larger on every side, a black background, a green bonus fill, and a goldenrod fill drawn over
 * the green. SetUpBar stores the value and the geometry, UpdateBar advances colour changes, and
 * the draw places every layer relative to the parent's draw position.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PixelDice
{
    //Generic Bar, only the bar
    class GenericDrawableBar : GameObject
    {
        public float BarDrawLength;
        public float BarDrawWidth;
        public float BarMaximumValue;
        /// <summary>
        /// BarFullness and BarBonusFullnessLength are used directly as drawn lengths, not
        /// fractions. SetUpBar does not set them, so callers assign them before drawing.
        /// </summary>
        public float BarFullness;
        public float BarBonusFullnessLength;
        public float ValueinBar;
        public float FrameWidth;


        public void SetUpBar(float ValueInBar, float MaxBarValue, float BardrawLength, float BardrawWidth, Vector2 Location)
        {
            FrameWidth = 2;
            ValueinBar = ValueInBar;
            BarMaximumValue = MaxBarValue;
            BarDrawLength = BardrawLength;
            BarDrawWidth = BardrawWidth;
            vLocation = Location;
        }

        public void UpdateBar(float DeltaTime)
        {
            this.UpdateColours(DeltaTime);
        }

        public void DrawGenericPlacableBar(Texture2D SpriteSheet, SpriteBatch pointspritebatch, Vector2 DrawPositionOfParent)
        {
            this.Draw(pointspritebatch, SpriteSheet, this.vLocation + DrawPositionOfParent - new Vector2(FrameWidth, FrameWidth), new Vector2(BarDrawLength + (FrameWidth * 2), this.BarDrawWidth + (FrameWidth * 2)), 0.0f, true, Game1.WhitePixelRect, 1.0f, Color.White);
            this.Draw(pointspritebatch, SpriteSheet, this.vLocation + DrawPositionOfParent, new Vector2(this.BarDrawLength, this.BarDrawWidth), 0.0f, true, Game1.WhitePixelRect, 1.0f, Color.Black);
            // Both fills start half of BarDrawLength left of vLocation and use origin (0, 0.5), so
            // they extend rightward from that point, vertically centred. The gold fill is drawn
            // last, so the green shows only where the bonus length runs past it.
            this.Draw(pointspritebatch, SpriteSheet, DrawPositionOfParent + (this.vLocation) - new Vector2((this.BarDrawLength) * 0.5f, 0.0f), new Vector2(BarBonusFullnessLength, BarDrawWidth), 0.0f, true, Game1.WhitePixelRect, 1.0f, Color.Green, new Vector2(0.0f, 0.5f));
            this.Draw(pointspritebatch, SpriteSheet, DrawPositionOfParent + (this.vLocation) - new Vector2((this.BarDrawLength) * 0.5f, 0.0f), new Vector2(BarFullness, this.BarDrawWidth), 0.0f, true, Game1.WhitePixelRect, 1.0f, Color.Goldenrod, new Vector2(0.0f, 0.5f));
        }


    }
}
