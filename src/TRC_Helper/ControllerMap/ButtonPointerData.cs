/*
 * Looks up, for one controller button on one pad type, the source rectangle of a pointer graphic
 * together with where its label goes and which way the label is justified. GetPointer is a
 * two-level switch, pad type first and then button, and each matched case writes both ref
 * parameters and returns the rectangle in a single step. The draw offset is set before either
 * switch, so it is the same for every result. TextJustification is the type the label side is
 * reported in. A pair with no case, an unlisted pad type or an unlisted button, reaches the
 * exception at the end instead of returning.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SEngine;
using SEngine.Input.Switch;

namespace TRC_Helper.ControllerMap
{
    /// <summary>
    /// The label side that GetPointer reports next to each label offset. Of the three values,
    /// GetPointer returns only Left and Right.
    /// </summary>
    public enum TextJustification
    {
        Left,
        Right,
        Center
    }

    /// <summary>
    /// Gives each button's pointer sprite, its label offset and justification per pad type.
    /// </summary>
    public static class ButtonPointerData
    {
        /// <summary>
        /// Textoffset and Textjustification are ref, so callers must initialise them. They are
        /// written only on a match, so when the exception is thrown they keep the caller's values,
        /// while drawoffset has already been set.
        /// </summary>
        public static Rectangle GetPointer(ControllerButton controllerbutton, ControllerType controllertype, ref Vector2 Textoffset, ref TextJustification Textjustification, out Vector2 drawoffset)
        {
            // Every pointer has a 150x0 draw origin, the right end of a 150-wide pointer, so it
            // lines up at its tip.
            drawoffset = new Vector2(150, 0);
            // Only PC, Xbox, Switch and Playstation have cases. Any other ControllerType value
            // matches no case and throws.
            switch (controllertype)
            {
                case ControllerType.PC:
                    switch (controllerbutton)
                    {
                        case ControllerButton.Controller_A:
                            Textoffset = new Vector2(45, 16);
                            Textjustification = TextJustification.Left;
                            // PC A takes the cell at x 0, y 512. The other three pads move A one
                            // cell width to the right, to x 150.
                            return new Rectangle(0, 512, 150, 33);
                        case ControllerButton.Controller_B:
                            // Label rows go down in 33-pixel steps with 16 added; row 2 gives
                            // 33*2+16 = 82.
                            Textoffset = new Vector2(28, 33*2 + 16);
                            Textjustification = TextJustification.Right;
                            return new Rectangle(0, 578, 150, 33);
                        case ControllerButton.Controller_X:
                            Textoffset = new Vector2(12, 33 + 16);
                            Textjustification = TextJustification.Right;
                            return new Rectangle(0, 545, 150, 33);
                        case ControllerButton.Controller_Y:
                            Textoffset = new Vector2(33, 48);
                            Textjustification = TextJustification.Left;
                            // This is the only pointer that is 66 tall instead of 33, so it covers
                            // two 33-pixel rows from y 512.
                            return new Rectangle(150, 512, 150, 66);
                        case ControllerButton.Controller_LB:
                            Textoffset = new Vector2(8, 33*6+16);
                            Textjustification = TextJustification.Right;
                            return new Rectangle(0, 677, 150, 33);
                        case ControllerButton.Controller_RB:
                            Textoffset = new Vector2(33, 33*3 +16);
                            Textjustification = TextJustification.Left;
                            return new Rectangle(0, 610, 150, 33);
                        case ControllerButton.Controller_Start:
                            Textoffset = new Vector2(33, 33 * 5 + 16);
                            Textjustification = TextJustification.Left;
                            return new Rectangle(0, 643, 150, 33);
                    }

                    // A button with no case under this pad type breaks out here and goes on to the
                    // throw.
                    break;

                case ControllerType.Xbox:

                    switch (controllerbutton)
                    {
                        case ControllerButton.Controller_A:
                            Textoffset = new Vector2(45, 16);
                            Textjustification = TextJustification.Left;
                            // Same cell as PC Y's x and y, but only 33 tall, so it takes just the
                            // top half of that area.
                            return new Rectangle(150, 512, 150, 33);
                        case ControllerButton.Controller_B:
                            // 460-149 = 311 is the label X, written as one value.
                            Textoffset = new Vector2(460 - 149, 16);
                            Textjustification = TextJustification.Right;
                            // 310 - 149 gives x 161, so this cell starts 11 pixels after A's cell
                            // at x 150, with the same 150 width.
                            return new Rectangle(310 - 149, 512, 150, 33);
                        case ControllerButton.Controller_X:
                            Textoffset = new Vector2(28, 33 * 2 + 16);
                            Textjustification = TextJustification.Right;
                            // Xbox X gives exactly what PC B gives: cell y 578, label offset (28,
                            // 82), right-justified.
                            return new Rectangle(0, 578, 150, 33);
                        case ControllerButton.Controller_Y:
                            Textoffset = new Vector2(33, 33 + 16);
                            Textjustification = TextJustification.Left;
                            // Uses PC X's cell at y 545. The label is at x 33 and left-justified,
                            // where PC X puts it at x 12 and right-justified.
                            return new Rectangle(0, 545, 150, 33);
                        // LB, RB and Start return the same cells, label offsets and justification
                        // on PC, Xbox and PlayStation. Switch differs only in the RB label's x.
                        case ControllerButton.Controller_LB:
                            Textoffset = new Vector2(8, 33 * 6 + 16);
                            Textjustification = TextJustification.Right;
                            return new Rectangle(0, 677, 150, 33);
                        case ControllerButton.Controller_RB:
                            Textoffset = new Vector2(33, 33*3 + 16);
                            Textjustification = TextJustification.Left;
                            return new Rectangle(0, 610, 150, 33);

                        case ControllerButton.Controller_Start:
                            Textoffset = new Vector2(33, 33 * 5 + 16);
                            Textjustification = TextJustification.Left;
                            return new Rectangle(0, 643, 150, 33);
                    }
                    break;

                case ControllerType.Switch:

                    switch (controllerbutton)
                    {
                        case ControllerButton.Controller_A:
                            Textoffset = new Vector2(45, 16);
                            Textjustification = TextJustification.Left;
                            return new Rectangle(150, 512, 150, 33);
                        case ControllerButton.Controller_B:
                            // Switch moves this label 36 pixels nearer, from 311 to 275.
                            Textoffset = new Vector2(460 - 149 - 36, 16);
                            Textjustification = TextJustification.Right;
                            return new Rectangle(310 - 149, 512, 150, 33);
                        // Compared with Xbox, Switch swaps the X and Y cells: X uses y 545 and Y
                        // uses y 578.
                        case ControllerButton.Controller_X:
                            Textoffset = new Vector2(12, 33 +16);
                            Textjustification = TextJustification.Right;
                            return new Rectangle(0, 545, 150, 33);
                        case ControllerButton.Controller_Y:
                            // The label is at y 16, the same height as the A label, even though
                            // the cell sits at y 578.
                            Textoffset = new Vector2(33, 16);
                            Textjustification = TextJustification.Left;
                            return new Rectangle(0, 578, 150, 33);
                        case ControllerButton.Controller_LB:
                            Textoffset = new Vector2(8, 33 * 6 +16);
                            Textjustification = TextJustification.Right;
                            return new Rectangle(0, 677, 150, 33);
                        case ControllerButton.Controller_RB:
                            // Switch RB label is 36 pixels further out than on other pads, 69
                            // instead of 33.
                            Textoffset = new Vector2(33 + 36, 33 * 3 +16);
                            Textjustification = TextJustification.Left;
                            return new Rectangle(0, 610, 150, 33);
                        case ControllerButton.Controller_Start:
                            Textoffset = new Vector2(33, 33 * 5 +16);
                            Textjustification = TextJustification.Left;
                            return new Rectangle(0, 643, 150, 33);
                    }

                    break;

                case ControllerType.Playstation:
                    switch (controllerbutton)
                    {
                        // Uses the same cell as Xbox A, at x 150, y 512.
                        case ControllerButton.Controller_A:
                            // PlayStation labels on A and B sit 16 pixels lower than on Xbox.
                            Textoffset = new Vector2(45, 16 + 16);
                            Textjustification = TextJustification.Left;
                            return new Rectangle(150, 512, 150, 33);
                        case ControllerButton.Controller_B:
                            Textoffset = new Vector2(460 - 149, 16 + 16);
                            Textjustification = TextJustification.Right;
                            return new Rectangle(310 - 149, 512, 150, 33);
                        case ControllerButton.Controller_X:
                            // 46 + 16 gives y 62, which is 20 pixels above the Xbox X label at 82.
                            // The cell is the same one, at y 578.
                            Textoffset = new Vector2(28, 46 + 16);
                            Textjustification = TextJustification.Right;
                            return new Rectangle(0, 578, 150, 33);
                        case ControllerButton.Controller_Y:
                            // y 48 is one pixel above the 33 + 16 = 49 that Xbox Y uses on the
                            // same cell at y 545.
                            Textoffset = new Vector2(33, 48);
                            Textjustification = TextJustification.Left;
                            return new Rectangle(0, 545, 150, 33);
                        case ControllerButton.Controller_LB:
                            Textoffset = new Vector2(8, 33 * 6 + 16);
                            Textjustification = TextJustification.Right;
                            return new Rectangle(0, 677, 150, 33);
                        case ControllerButton.Controller_RB:
                            Textoffset = new Vector2(33, 33 * 3 + 16);
                            Textjustification = TextJustification.Left;
                            return new Rectangle(0, 610, 150, 33);
                        case ControllerButton.Controller_Start:
                            Textoffset = new Vector2(33, 33 * 5 + 16);
                            Textjustification = TextJustification.Left;
                            return new Rectangle(0, 643, 150, 33);
                    }
                    // A pad type that matched a case but has no case for this button continues
                    // past the switch to the throw.
                    break;

            }

            // Reached by any button without a pointer for the given pad type.
            throw new Exception("Helper Pointer mistake");
          
        }
    }
}
