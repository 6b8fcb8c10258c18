/*
 * Picks the piece of the sprite sheet to draw for an on-screen controller prompt, using one static
 * method with no fields or shared state. Control runs through nested switches: first the
 * controller type, then the button, then either the button style and press state or, for some
 * Keyboard buttons, the layout and orientation read from the SwitchControllerStatus argument. Each
 * path ends in one of three ways: a fixed rectangle, an exception for a combination with no art,
 * or the 1x1 rectangle at the end of the method. The result depends only on the arguments, so the
 * same inputs always give the same rectangle.
 */
using System;
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Input.Switch;

namespace TRC_Helper
{
    /// <summary>
    /// Maps a controller type, button, display style and press state to a source rectangle on the
    /// shared sprite sheet. Every rectangle is in sprite sheet pixels, so moving art on the sheet
    /// means updating the numbers here.
    /// </summary>
    public class ControllerButtonData
    {
        /// <summary>
        /// Combinations with no art either throw or fall through to the 1x1 rectangle at the
        /// origin, so callers must not assume every button exists for every controller type.
        /// </summary>
        public static Rectangle GetControllerIcon(ControllerType controllertype, bool IsPressed, ControllerButton Button, ButtonStyle buttonstyle, SwitchControllerStatus switchcontrollerstatus)
        {
            // Only Keyboard, NSW_ProControllerLike and Xbox are handled here; any other
            // ControllerType value skips the whole switch and gets the 1x1 rectangle at the end.
            switch (controllertype)
            {
                // Keyboard face buttons: Original style has a 10x10 icon with a separate pressed
                // frame, while the other two styles return one 64x64 icon whatever IsPressed is.
                case ControllerType.Keyboard:
                    // Every case in this inner switch either returns or throws, and the default
                    // throws, so a Keyboard request never reaches the 1x1 fallback; a new button
                    // for this type needs its own case here or the caller gets an exception.
                    switch (Button)
                    {
                        case ControllerButton.B:
                            // The style is tested as Original, then SimpleNonPixel, and the final
                            // else takes every remaining style, so Large_FlatShaded and any style
                            // added later both get the large 64x64 art.
                            if (buttonstyle == ButtonStyle.Original)
                            {
                                // Among the Keyboard face buttons, only the Original style reads
                                // IsPressed.
                                if (IsPressed)
                                {
                                    // Original keyboard icons sit in one row at y 0, 11 pixels
                                    // apart (0, 11, 22, 33 unpressed; 44, 55, 66, 77 pressed).
                                    // Each pressed frame is 44 pixels to the right of its
                                    // unpressed frame, e.g. B goes from 0 to 44.
                                    return new Rectangle(44, 0, 10, 10);
                                }
                                else
                                {
                                    // 00 is just the integer 0; B's unpressed frame is the first
                                    // icon in the row.
                                    return new Rectangle(00, 0, 10, 10);
                                }
                            }
                            else if (buttonstyle == ButtonStyle.SimpleNonPixel)
                            {
                                // SimpleNonPixel keyboard face icons share the row at y 359 with a
                                // 65 pixel pitch (64 wide plus a 1 pixel gap): A at 232, B at 297,
                                // Y at 362, X at 427.
                                return new Rectangle(297, 359, 64, 64);
                            }
                            else
                            {
                                // Large FlatShaded
                                return new Rectangle(817, 0, 64, 64);
                            }
                        // Large_FlatShaded keyboard face icons sit at y 0 with the same 65 pixel
                        // pitch: Y at 687, X at 752, B at 817, A at 882, so A's rectangle ends at
                        // x 946.
                        case ControllerButton.A:
                            if (buttonstyle == ButtonStyle.Original)
                            {
                                if (IsPressed)
                                {
                                    // A's pressed frame is 33 + 44 = 77, the last of the eight
                                    // 10x10 keyboard frames.
                                    return new Rectangle(77, 0, 10, 10);
                                }
                                else
                                {
                                    return new Rectangle(33, 0, 10, 10);
                                }
                            }
                            else if (buttonstyle == ButtonStyle.SimpleNonPixel)
                            {
                                return new Rectangle(232, 359, 64, 64);
                            }
                            else
                            {
                                // Large FlatShaded
                                return new Rectangle(882, 0, 64, 64);
                            }
                        // Y follows the same Original, SimpleNonPixel, other-style order as B and
                        // A; its small frames are at 22 unpressed and 66 pressed.
                        case ControllerButton.Y:
                            if (buttonstyle == ButtonStyle.Original)
                            {
                                if (IsPressed)
                                {
                                    return new Rectangle(66, 0, 10, 10);
                                }
                                else
                                {
                                    return new Rectangle(22, 0, 10, 10);
                                }
                            }
                            else if (buttonstyle == ButtonStyle.SimpleNonPixel)
                            {
                                return new Rectangle(362, 359, 64, 64);
                            }
                            else
                            {
                                // Large FlatShaded
                                return new Rectangle(687, 0, 64, 64);
                            }
                        // X is the second frame of the Original row (11 unpressed, 55 pressed),
                        // and its SimpleNonPixel icon at 427 is the last in that row.
                        case ControllerButton.X:
                            if (buttonstyle == ButtonStyle.Original)
                            {
                                if (IsPressed)
                                {
                                    return new Rectangle(55, 0, 10, 10);
                                }
                                else
                                {
                                    return new Rectangle(11, 0, 10, 10);
                                }
                            }
                            else if (buttonstyle == ButtonStyle.SimpleNonPixel)
                            {
                                return new Rectangle(427, 359, 64, 64);
                            }
                            else
                            {
                                // Large FlatShaded
                                return new Rectangle(752, 0, 64, 64);
                            }

                        /// NON-FACE DESGINS:---------------

                        case ControllerButton.Plus:
                            // A null status skips the layout switch and uses the fallback
                            // rectangle below, which matches the VerticleSplit_RightSide entry.
                            if (switchcontrollerstatus != null)
                            {
                                // Only the five configs below are matched; a config value outside
                                // them leaves this switch without returning and ends at the same
                                // rectangle as a null status.
                                switch (switchcontrollerstatus.thisconfig)
                                {
                                    case SwitchConfig.HorizontalSplit_RightSide:
                                        // This layout gets the widest Plus icon, 94x46 at x 773;
                                        // ZL, Select, L and Start use the same size and column for
                                        // this layout, at y 243 and 196.
                                        return new Rectangle(773, 149, 94, 46);
                                    case SwitchConfig.Full:
                                        // The Full icon and the non-portrait
                                        // HorizontalSplit_LeftSide icon share the top-left corner
                                        // 852, 65; the Full one is 50 wide and the other 21 wide.
                                        return new Rectangle(852, 65, 50, 60);
                                    case SwitchConfig.VerticleSplit_LeftSide:
                                        // In portrait this layout gets a 57x27 wide icon; in any
                                        // other orientation it gets a 21x60 tall one.
                                        if (switchcontrollerstatus.thisOrient == SwitchOrient.Portrait) return new Rectangle(903, 65, 57, 27);
                                        else return new Rectangle(881, 65, 21, 60);
                                    case SwitchConfig.HorizontalSplit_LeftSide:
                                        // The portrait icon for this layout sits at y 93, 28
                                        // pixels below the VerticleSplit_LeftSide one at y 65 (27
                                        // pixels tall plus a 1 pixel gap).
                                        if (switchcontrollerstatus.thisOrient == SwitchOrient.Portrait) return new Rectangle(903, 93, 57, 27);
                                        else return new Rectangle(852, 65, 21, 60);
                                    case SwitchConfig.VerticleSplit_RightSide:
                                        return new Rectangle(947, 2, 61, 46);
                                }
                            }
                            // Plus never throws for Keyboard: every path ends in a rectangle, and
                            // neither the style nor the press state is read.
                            return new Rectangle(947, 2, 61, 46);

                        // The stick and arrow icons ignore style and press state: the stick icons
                        // are 13x13 at x 0, 14, 28, 42, 56 (a 14 pixel pitch), and the arrow icons
                        // are 84x83 with an 85 pixel pitch.
                        case ControllerButton.LeftStickInput_PadUp:
                            // The five left stick icons form one row at y 360, in the order up,
                            // right, down, left, pressed.
                            return new Rectangle(0, 360, 13, 13);
                        case ControllerButton.LeftStickInput_PadRight:
                            return new Rectangle(14, 360, 13, 13);
                        case ControllerButton.LeftStickInput_PadDown:
                            return new Rectangle(28, 360, 13, 13);
                        case ControllerButton.LeftStickInput_PadLeft:
                            return new Rectangle(42, 360, 13, 13);
                        case ControllerButton.LeftStickInput_Pressed:
                            return new Rectangle(56, 360, 13, 13);
                        case ControllerButton.Arrow_PadUp:
                            // The arrow icons run along y 65 from x 427 to 767; the last ends at
                            // 767 + 84 = 851, just left of the Plus icons that start at 852.
                            return new Rectangle(427, 65, 84, 83);
                        case ControllerButton.Arrow_PadRight:
                            return new Rectangle(512, 65, 84, 83);
                        case ControllerButton.Arrow_PadDown:
                            return new Rectangle(597, 65, 84, 83);
                        case ControllerButton.Arrow_PadLeft:
                            return new Rectangle(682, 65, 84, 83);
                        case ControllerButton.Arrow_Pressed:
                            return new Rectangle(767, 65, 84, 83);
                        case ControllerButton.ZL:
                            // ZL and Select return identical rectangles in every branch, and so do
                            // L and Start. Editing one of a pair does not change the other.
                            if (switchcontrollerstatus != null)
                            {
                                // Unlike Plus, none of the ZL layout cases reads the orientation,
                                // so both left-side layouts always get a 57x27 icon.
                                switch (switchcontrollerstatus.thisconfig)
                                {
                                    case SwitchConfig.HorizontalSplit_RightSide:
                                        return new Rectangle(773, 243, 94, 46);
                                    case SwitchConfig.Full:
                                        return new Rectangle(660, 149, 50, 60);
                                    case SwitchConfig.VerticleSplit_LeftSide:
                                        // The two left-side entries are stacked 28 pixels apart,
                                        // at y 205 and 233.
                                        return new Rectangle(602, 205, 57, 27);
                                    case SwitchConfig.HorizontalSplit_LeftSide:
                                        return new Rectangle(602, 233, 57, 27);
                                    case SwitchConfig.VerticleSplit_RightSide:
                                        return new Rectangle(711, 196, 61, 46);
                                }
                            }

                            // Reached only with a null status or a config missing from the switch.
                            // Only SimpleNonPixel has art here; any other style throws.
                            if (buttonstyle == ButtonStyle.SimpleNonPixel)
                            {
                                // The SimpleNonPixel icons for these buttons share one column at x
                                // 163, 68 wide: ZL and Select at y 267, L and Start at 332, then
                                // SwipeRight at 397 and SwipeLeft at 452, each 1 pixel below the
                                // one above.
                                return new Rectangle(163, 267, 68, 64);
                            }

                            // This throws instead of returning a placeholder, so a new style or
                            // config that reaches this point will crash the caller.
                            throw new Exception("NO GRAPHICS DRAWN FOR THIS STYLE");

                        // Select takes the same branches in the same order as ZL, so a null status
                        // with SimpleNonPixel gives 163, 267 and any other style throws.
                        case ControllerButton.Select:
                            if (switchcontrollerstatus != null)
                            {
                                switch (switchcontrollerstatus.thisconfig)
                                {
                                    case SwitchConfig.HorizontalSplit_RightSide:
                                        return new Rectangle(773, 243, 94, 46);
                                    case SwitchConfig.Full:
                                        return new Rectangle(660, 149, 50, 60);
                                    case SwitchConfig.VerticleSplit_LeftSide:
                                        return new Rectangle(602, 205, 57, 27);
                                    case SwitchConfig.HorizontalSplit_LeftSide:
                                        return new Rectangle(602, 233, 57, 27);
                                    case SwitchConfig.VerticleSplit_RightSide:
                                        return new Rectangle(711, 196, 61, 46);
                                }
                            }

                            if (buttonstyle == ButtonStyle.SimpleNonPixel)
                            {
                                return new Rectangle(163, 267, 68, 64);
                            }
                            throw new Exception("NO GRAPHICS DRAWN FOR THIS STYLE");

                        // L's layout icons sit directly above ZL's in each block: 149 and 177
                        // against 205 and 233 for the left-side layouts, 196 against 243 for
                        // HorizontalSplit_RightSide, and 149 against 196 for
                        // VerticleSplit_RightSide; only Full puts L below ZL, at y 210 against
                        // 149.
                        case ControllerButton.L:
                            if (switchcontrollerstatus != null)
                            {
                                switch (switchcontrollerstatus.thisconfig)
                                {
                                    case SwitchConfig.HorizontalSplit_RightSide:
                                        return new Rectangle(773, 196, 94, 46);
                                    case SwitchConfig.Full:
                                        return new Rectangle(660, 210, 50, 60);
                                    case SwitchConfig.VerticleSplit_LeftSide:
                                        return new Rectangle(602, 149, 57, 27);
                                    case SwitchConfig.HorizontalSplit_LeftSide:
                                        return new Rectangle(602, 177, 57, 27);
                                    case SwitchConfig.VerticleSplit_RightSide:
                                        return new Rectangle(711, 149, 61, 46);
                                }
                            }

                            // When no layout case matches, L's SimpleNonPixel icon is 163, 332,
                            // one 65 pixel step below the ZL one at 267.
                            if (buttonstyle == ButtonStyle.SimpleNonPixel)
                            {
                                return new Rectangle(163, 332, 68, 64);
                            }
                            throw new Exception("NO GRAPHICS DRAWN FOR THIS STYLE");
                        // Start repeats L exactly, including the throw for any style other than
                        // SimpleNonPixel when no layout case matches.
                        case ControllerButton.Start:
                            if (switchcontrollerstatus != null)
                            {
                                switch (switchcontrollerstatus.thisconfig)
                                {
                                    case SwitchConfig.HorizontalSplit_RightSide:
                                        return new Rectangle(773, 196, 94, 46);
                                    case SwitchConfig.Full:
                                        return new Rectangle(660, 210, 50, 60);
                                    case SwitchConfig.VerticleSplit_LeftSide:
                                        return new Rectangle(602, 149, 57, 27);
                                    case SwitchConfig.HorizontalSplit_LeftSide:
                                        return new Rectangle(602, 177, 57, 27);
                                    case SwitchConfig.VerticleSplit_RightSide:
                                        return new Rectangle(711, 149, 61, 46);
                                }
                            }
                            if (buttonstyle == ButtonStyle.SimpleNonPixel)
                            {
                                return new Rectangle(163, 332, 68, 64);
                            }
                            throw new Exception("NO GRAPHICS DRAWN FOR THIS STYLE");
                        // The swipe icons ignore the status, the press state and every style
                        // except SimpleNonPixel, so they throw whenever another style is asked
                        // for.
                        case ControllerButton.SwipeRight:
                            if (buttonstyle == ButtonStyle.SimpleNonPixel)
                            {
                                return new Rectangle(163, 397, 68, 54);
                            }
                            throw new Exception("NO GRAPHICS DRAWN FOR THIS STYLE");
                        case ControllerButton.SwipeLeft:
                            if (buttonstyle == ButtonStyle.SimpleNonPixel)
                            {
                                return new Rectangle(163, 452, 68, 54);
                            }
                            throw new Exception("NO GRAPHICS DRAWN FOR THIS STYLE");
                        // Any keyboard button not listed throws, unlike the Pro-controller and
                        // Xbox cases, which break out to the 1x1 fallback.
                        default:
                            // Reached for any button without a case above, for example ZR or R,
                            // which the Keyboard type does not list.
                            throw new Exception("NOPE");
                    }

                // For this controller type any style other than Large_FlatShaded or
                // SimpleNonPixel, including Original, uses the small 10x10 icons at y 0.
                case ControllerType.NSW_ProControllerLike:
                    // Cases here only return; nothing in this branch throws, and an unlisted
                    // button such as a stick, arrow or swipe button leaves through the break
                    // below.
                    switch (Button)
                    {
                        case ControllerButton.A:
                            // Large_FlatShaded face icons use two rows, unpressed at y 229 and
                            // pressed at y 294, 65 apart; SimpleNonPixel uses a third row at y 424
                            // with no pressed frame. All three rows share the columns Y 232, X
                            // 297, B 362, A 427, the same x values as the keyboard SimpleNonPixel
                            // row.
                            if (buttonstyle == ButtonStyle.Large_FlatShaded)
                            {
                                if (IsPressed)
                                {
                                    return new Rectangle(427, 294, 64, 64);
                                }
                                else
                                {
                                    return new Rectangle(427, 229, 64, 64);
                                }
                            }
                            else if (buttonstyle == ButtonStyle.SimpleNonPixel)
                            {
                                return new Rectangle(427, 424, 64, 64);
                            }
                            else
                            {
                                if (IsPressed)
                                {
                                    // Small Pro-controller frames sit at y 0 from x 88 to 175; A
                                    // goes from 88 unpressed to 132 pressed.
                                    return new Rectangle(132, 0, 10, 10);
                                }
                                else
                                {
                                    return new Rectangle(88, 0, 10, 10);
                                }
                            }
                        case ControllerButton.B:
                            if (buttonstyle == ButtonStyle.Large_FlatShaded)
                            {
                                if (IsPressed)
                                {
                                    return new Rectangle(362, 294, 64, 64);
                                }
                                else
                                {
                                    return new Rectangle(362, 229, 64, 64);
                                }
                            }
                            else if (buttonstyle == ButtonStyle.SimpleNonPixel)
                            {
                                return new Rectangle(362, 424, 64, 64);
                            }
                            else
                            {
                                if (IsPressed)
                                {
                                    // For B the pressed frame is at 121 and the unpressed at 165;
                                    // X and Y follow the same arrangement at 110/154 and 99/143.
                                    return new Rectangle(121, 0, 10, 10);
                                }
                                else
                                {
                                    return new Rectangle(165, 0, 10, 10);
                                }
                            }
                        case ControllerButton.X:
                            if (buttonstyle == ButtonStyle.Large_FlatShaded)
                            {
                                if (IsPressed)
                                {
                                    return new Rectangle(297, 294, 64, 64);
                                }
                                else
                                {
                                    return new Rectangle(297, 229, 64, 64);
                                }
                            }
                            else if (buttonstyle == ButtonStyle.SimpleNonPixel)
                            {
                                return new Rectangle(297, 424, 64, 64);
                            }
                            else
                            {
                                if (IsPressed)
                                {
                                    return new Rectangle(110, 0, 10, 10);
                                }
                                else
                                {
                                    return new Rectangle(154, 0, 10, 10);
                                }
                            }
                        case ControllerButton.Y:
                            if (buttonstyle == ButtonStyle.Large_FlatShaded)
                            {
                                if (IsPressed)
                                {
                                    return new Rectangle(232, 294, 64, 64);
                                }
                                else
                                {
                                    return new Rectangle(232, 229, 64, 64);
                                }
                            }
                            else if (buttonstyle == ButtonStyle.SimpleNonPixel)
                            {
                                return new Rectangle(232, 424, 64, 64);
                            }
                            else
                            {
                                if (IsPressed)
                                {
                                    return new Rectangle(99, 0, 10, 10);
                                }
                                else
                                {
                                    return new Rectangle(143, 0, 10, 10);
                                }
                            }
                        // Shoulder buttons in SimpleNonPixel are 77x64 and ignore IsPressed. Other
                        // styles use 64x32 frames where the pressed frame sits 33 pixels below the
                        // unpressed one, e.g. ZL goes from y 267 to 300.
                        case ControllerButton.ZL:
                            // Checked before IsPressed, so SimpleNonPixel always gets its single
                            // icon and every other style, Original and Large_FlatShaded included,
                            // shares the 64x32 frames.
                            if (buttonstyle == ButtonStyle.SimpleNonPixel)
                            {
                                // The SimpleNonPixel shoulder icons form a 2x2 block: ZL at 8, 399
                                // and ZR at 85, 399 on top, L at 8, 464 and R at 85, 464 below, 77
                                // apart across and 65 down.
                                return new Rectangle(8, 399, 77, 64);
                            }
                            if (IsPressed)
                            {
                                return new Rectangle(0, 300, 64, 32);
                            }
                            else
                            {
                                return new Rectangle(0, 267, 64, 32);
                            }
                        // The 64x32 frames form a grid with ZL and ZR in the x 0 column and L and
                        // R in the x 65 column; ZR's frames are at y 333 and 366, below ZL's 267
                        // and 300.
                        case ControllerButton.ZR:
                            if (buttonstyle == ButtonStyle.SimpleNonPixel)
                            {
                                return new Rectangle(85, 399, 77, 64);
                            }
                            if (IsPressed)
                            {
                                return new Rectangle(0, 366, 64, 32);
                            }
                            else
                            {
                                return new Rectangle(0, 333, 64, 32);
                            }
                        case ControllerButton.L:
                            if (buttonstyle == ButtonStyle.SimpleNonPixel)
                            {
                                return new Rectangle(8, 464, 77, 64);
                            }
                            if (IsPressed)
                            {
                                return new Rectangle(65, 300, 64, 32);
                            }
                            else
                            {
                                return new Rectangle(65, 267, 64, 32);
                            }
                        case ControllerButton.R:
                            if (buttonstyle == ButtonStyle.SimpleNonPixel)
                            {
                                return new Rectangle(85, 464, 77, 64);
                            }
                            if (IsPressed)
                            {
                                return new Rectangle(65, 366, 64, 32);
                            }
                            else
                            {
                                return new Rectangle(65, 333, 64, 32);
                            }
                        // Select, Start and Plus have one 63x42 icon each in a column at x 961, 43
                        // pixels apart, whatever the style or press state.
                        case ControllerButton.Select:
                            return new Rectangle(961, 121, 63, 42);
                        case ControllerButton.Start:
                            return new Rectangle(961, 164, 63, 42);
                        case ControllerButton.Plus:
                            return new Rectangle(961, 78, 63, 42);
                    }
                    // Buttons not listed for this controller type fall through to the 1x1
                    // rectangle at the end.
                    break;
                // Only the four face buttons, ZL and L have art for Xbox; ZR, R, Select, Start,
                // Plus and every other button leave through the break to the 1x1 fallback.
                case ControllerType.Xbox:

                    switch (Button)
                    {
                        case ControllerButton.B:
                            // Original is tested first, then Large_FlatShaded; the final else
                            // returns the same 10x10 frames as Original, so SimpleNonPixel and any
                            // other style get the small icons with separate pressed frames.
                            if (buttonstyle == ButtonStyle.Original)
                            {
                                if (IsPressed)
                                {
                                    // Small Xbox frames sit at y 0: unpressed A 176, Y 187, X 198,
                                    // B 209, and each pressed frame 44 pixels to the right (220,
                                    // 231, 242, 253).
                                    return new Rectangle(253, 0, 10, 10);
                                }
                                else
                                {
                                    return new Rectangle(209, 0, 10, 10);
                                }

                            }
                            else if (buttonstyle == ButtonStyle.Large_FlatShaded)
                            {
                                // Large_FlatShaded Xbox face icons ignore IsPressed and sit at y 0
                                // with a 65 pixel pitch: X 427, Y 492, A 557, B 622, after which
                                // the keyboard large row continues at 687.
                                return new Rectangle(622, 0, 64, 64);
                            }
                            else // Simple Non Pixel
                            {
                                if (IsPressed)
                                {
                                    return new Rectangle(253, 0, 10, 10);
                                }
                                else
                                {
                                    return new Rectangle(209, 0, 10, 10);
                                }
                            }
                        case ControllerButton.A:
                            if (buttonstyle == ButtonStyle.Original)
                            {
                                if (IsPressed)
                                {
                                    return new Rectangle(220, 0, 10, 10);
                                }
                                else
                                {
                                    return new Rectangle(176, 0, 10, 10);
                                }

                            }
                            else if (buttonstyle == ButtonStyle.Large_FlatShaded)
                            {
                                return new Rectangle(557, 0, 64, 64);
                            }
                            else // Simple Non Pixel
                            {
                                if (IsPressed)
                                {
                                    return new Rectangle(220, 0, 10, 10);
                                }
                                else
                                {
                                    return new Rectangle(176, 0, 10, 10);
                                }
                            }
                        case ControllerButton.X:
                            if (buttonstyle == ButtonStyle.Original)
                            {
                                if (IsPressed)
                                {
                                    return new Rectangle(242, 0, 10, 10);
                                }
                                else
                                {
                                    return new Rectangle(198, 0, 10, 10);
                                }

                            }
                            else if (buttonstyle == ButtonStyle.Large_FlatShaded)
                            {
                                return new Rectangle(427, 0, 64, 64);
                            }
                            else // Simple Non Pixel
                            {
                                if (IsPressed)
                                {
                                    return new Rectangle(242, 0, 10, 10);
                                }
                                else
                                {
                                    return new Rectangle(198, 0, 10, 10);
                                }
                            }
                        case ControllerButton.Y:
                            if (buttonstyle == ButtonStyle.Original)
                            {
                                if (IsPressed)
                                {
                                    return new Rectangle(231, 0, 10, 10);
                                }
                                else
                                {
                                    return new Rectangle(187, 0, 10, 10);
                                }

                            }
                            else if (buttonstyle == ButtonStyle.Large_FlatShaded)
                            {
                                return new Rectangle(492, 0, 64, 64);
                            }
                            else // Simple Non Pixel
                            {
                                if (IsPressed)
                                {
                                    return new Rectangle(231, 0, 10, 10);
                                }
                                else
                                {
                                    return new Rectangle(187, 0, 10, 10);
                                }
                            }
                        // Xbox ZL and L reuse the Pro-controller ZR and R rectangles and ignore
                        // the style.
                        case ControllerButton.ZL:
                            // Pressed is 33 pixels below unpressed, y 333 to 366; no style reaches
                            // the 77x64 SimpleNonPixel shoulder art for Xbox.
                            if (IsPressed)
                            {
                                return new Rectangle(0, 366, 64, 32);
                            }
                            else
                            {
                                return new Rectangle(0, 333, 64, 32);
                            }
                        // L uses the x 65 column at the same two heights as ZL.
                        case ControllerButton.L:
                            if (IsPressed)
                            {
                                return new Rectangle(65, 366, 64, 32);
                            }
                            else
                            {
                                return new Rectangle(65, 333, 64, 32);
                            }

                    }
                    // Reached when the Xbox button has no case; control continues past the outer
                    // switch to the 1x1 fallback.
                    break;
            }
            // Fallback for unmatched types or buttons: a 1x1 rectangle at the sheet origin rather
            // than an exception.
            return new Rectangle(0, 0, 1, 1);

        }
    }
}
