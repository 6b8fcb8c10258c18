/*
 * Draws a checkbox as a black square, a smaller white square over it and, when ticked, a tick, all
 * centred on the offset passed to DrawCheckBox. The three shapes are static and built by the first
 * constructor call, so every checkbox shares them: the first white-pixel rectangle given is the
 * one used, and rescaling one checkbox on rotation rescales them all. Each instance holds only its
 * own IsTicked state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Spring.UI.Components
{
    class CheckBox
    {
        static SEngine.GameObject BlackBox;
        static SEngine.GameObject WhiteBox;
        static SEngine.GameObject Tick;

        public bool IsTicked;

        public CheckBox(Rectangle WHitePixelRect)
        {
            IsTicked = false;
            // Later instances skip this block and reuse the shapes, ignoring the rectangle they
            // were given.
            if (BlackBox == null)
            {
                BlackBox = new SEngine.GameObject();
                BlackBox.DrawRect = WHitePixelRect;
                BlackBox.SetDrawOriginToCentre();
                BlackBox.SetAllColours(0, 0, 0);

                WhiteBox = new SEngine.GameObject();
                WhiteBox.DrawRect = WHitePixelRect;
                WhiteBox.SetDrawOriginToCentre();
                WhiteBox.SetAllColours(1, 1, 1);

                Tick = new SEngine.GameObject();
                Tick.DrawRect = Spring.UI.AssetContainer.BlueTick;
                Tick.scale = 3;
                Tick.SetDrawOriginToCentre();
                Tick.SetAllColours(0, 0, 0);

                BlackBox.scale = 30;
                WhiteBox.scale = 24;
                Tick.scale = 2;
            }
        }

        public void SetTicked(bool TickON)
        {
            IsTicked = TickON;
        }

        public void DrawCheckBox(SpriteBatch pointspritebatch, Vector2 Offset, Texture2D SpriteSheet)
        {
            // Order matters: the white box drawn second covers the centre of the larger black one,
            // leaving a black border, and the tick goes on top.
            BlackBox.Draw(pointspritebatch, SpriteSheet, Offset);
            WhiteBox.Draw(pointspritebatch, SpriteSheet, Offset);

            if(IsTicked)
            {
                Tick.Draw(pointspritebatch, SpriteSheet, Offset);
            }
        }

        /// <summary>
        /// Landscape sizes are restored first, so switching back from portrait does not keep the
        /// portrait scales.
        /// </summary>
        public void SetPosutionsOnRotate()
        {
            BlackBox.scale = 30;
            WhiteBox.scale = 24;
            Tick.scale = 2;
            if (!SEngine.Orientation.IsLandscape)
            {
                BlackBox.scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(30, false);
                WhiteBox.scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(24, false);
                Tick.scale = SEngine.Rendering.OrientationMath.GetScaleToMatchRotation(2, false);

            }
        }
    }
}
