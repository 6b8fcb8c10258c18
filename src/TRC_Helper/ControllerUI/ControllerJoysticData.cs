/*
 * Looks up the joystick animation entry for a given button style, pad type and stick movement, and
 * builds sprite-sheet rectangle tables on demand. All calls share one static three-dimensional
 * array. GetAnimationForStick allocates it on first use, checks a marker slot, and calls one of
 * three builders to fill a group of entries before reading one back by (int)movement. Small sticks
 * come from a single table read by the Xbox, Switch and PlayStation branches, Switch large sticks
 * come from their own table, and PlayStation large requests reuse the Xbox builder. The paths that
 * return a value are small sticks on those three pads and large sticks on Switch; the other paths
 * end in an exception. TRC_ButtonDisplay calls this for each stick entry, then asks the result for
 * its frame count and rectangles.
 */
using Microsoft.Xna.Framework;
using System;

namespace TRC_Helper.ControllerUI
{
    /// <summary>
    /// Builds joystick frame tables on first use and caches them in a static array indexed [style
    /// slot, pad slot, movement].
    /// </summary>
    public class ControllerJoysticData
    {
        /// <summary>
        /// Created once and never cleared or replaced. Builders fill it one group at a time, so a
        /// non-null array does not mean every slot holds an entry.
        /// </summary>
        static ControllerAnimationInfo[,,] All_Animators = null;

        /// <summary>
        /// The movement is used directly as the last index, so values above 10 throw
        /// IndexOutOfRangeException. Movements whose slot no builder fills (5 and 10) come back as
        /// null rather than throwing.
        /// </summary>
        public static ControllerAnimationInfo GetAnimationForStick(ButtonStyle buttonnStyle, SEngine.ControllerType controllertype, JoystickMovementPos movement, out int Frames)
        {
            if (All_Animators == null)
            {
                // Size 3 x 4 x 11: slot 0 is small sticks, slot 2 is large; the last index is the
                // JoystickMovementPos value.
                All_Animators = new ControllerAnimationInfo[3, 4, 11];
            }

            Rectangle centrepoint = new Rectangle(0, 0, 1, 1);
            // Always 4 here; callers replace it with ControllerAnimationInfo.GetFramcount.
            Frames = 4;
            // Pad types other than Xbox, Switch and Playstation match no case and go straight to
            // the exception. Inside the cases the pad value is used as an array index, and the
            // array is sized for values 0 to 3.
            switch (controllertype)
            {
                case SEngine.ControllerType.Xbox:

                    switch (buttonnStyle)
                    {
                        // Both large styles build the Xbox table, which CreateXboxSuperLarge
                        // writes under pad slot (int)Xbox.
                        case ButtonStyle.Large_FlatShaded:
                            if (All_Animators[2, (int)controllertype, 0] == null)
                            {
                                CreateXboxSuperLarge();
                            }

                            break;

                        case ButtonStyle.SuperLarge:
                            if (All_Animators[2, (int)controllertype, 0] == null)
                            {
                                CreateXboxSuperLarge();
                            }

                            break;

                        // CreateSmallJoystick builds the small table into pad slot 1, the slot
                        // that every pad's small lookup reads.
                        case ButtonStyle.SuperSmall:
                            if (All_Animators[0, (int)controllertype, 0] == null)
                            {
                                CreateSmallJoystick();
                            }
                            break;
                    }

                    // Style value 0 is SuperSmall; small sticks are shared by every pad type and
                    // stored under pad slot 1.
                    if (buttonnStyle == (int)ButtonStyle.SuperSmall)
                    {
                        // Large styles fall through here and end at the exception below.
                        return All_Animators[0, 1, (int)movement];
                    }

                    break;

                case SEngine.ControllerType.Switch:
                   
                    // Switch large sticks are stored under pad slot 0, not the Switch enum value.
                    if (All_Animators[(int)controllertype, (int)controllertype, 0] == null)
                    {
                        // Each large case returns from inside this switch; only SuperSmall breaks
                        // out to the shared small lookup below it.
                        switch (buttonnStyle)
                        {
                            case ButtonStyle.Large_FlatShaded:
                                if (All_Animators[2, (int)controllertype, 0] == null)
                                {
                                    CreateSwitchSuperLarge();
                                }
                                // Large and flat-shaded styles both use the same Switch large
                                // table.
                                return All_Animators[2, 0, (int)movement];
                            case ButtonStyle.SuperLarge:
                                if (All_Animators[2, (int)controllertype, 0] == null)
                                {
                                    CreateSwitchSuperLarge();
                                }
                                return All_Animators[2, 0, (int)movement];
                            // Switch small sticks use the same shared table as the Xbox and
                            // PlayStation branches.
                            case ButtonStyle.SuperSmall:
                                if (All_Animators[0, 1, 0] == null)
                                {
                                    CreateSmallJoystick();
                                }
                                break;
                        }
                        if (buttonnStyle == (int)ButtonStyle.SuperSmall)
                        {
                            return All_Animators[0, 1, (int)movement];
                        }
                    }
                    break;
                // PlayStation has no builder of its own: its large styles run
                // CreateXboxSuperLarge, and its small style reads the shared small table.
                case SEngine.ControllerType.Playstation:
                    if (All_Animators[(int)controllertype, (int)controllertype, 0] == null)
                    {
                        switch (buttonnStyle)
                        {
                            case ButtonStyle.Large_FlatShaded:
                                if (All_Animators[2, (int)controllertype, 0] == null)
                                {
                                    CreateXboxSuperLarge();
                                }
                                break;
                            case ButtonStyle.SuperLarge:
                                if (All_Animators[2, (int)controllertype, 0] == null)
                                {
                                    CreateXboxSuperLarge();
                                }
                                break;

                            case ButtonStyle.SuperSmall:
                                if (All_Animators[0, 1, 0] == null)
                                {
                                    CreateSmallJoystick();
                                }
                                break;
                        }
                    }
                    // As with Xbox, only the small style returns; large styles reach the
                    // exception.
                    if (buttonnStyle == (int)ButtonStyle.SuperSmall)
                    {
                        return All_Animators[0, 1, (int)movement];
                    }
                    break;
            }
            // Reached by any pad type or style combination that is not handled above.
            throw new Exception("NOOOO nothingreturned");
        }

        /// <summary>
        /// Small stick frames are 19x20 and step along one row, so frame n of an entry sits at its
        /// start X + n*19.
        /// </summary>
        private static void CreateSmallJoystick()
        {
            // This 19x20 cell at X 0, Y 142 serves as the rest pose and as the centre rectangle
            // handed to every entry in the table.
            Rectangle centrepoint = new Rectangle(0, 142, 19, 20);
            // Indices follow (int)movement. Slots 5 and 10 are left empty here and in the other
            // builders, so lookups for those movements return null.
            All_Animators[0, 1, 0] = new ControllerAnimationInfo(JoystickMovementPos.Centre, centrepoint, centrepoint, 1);
            // Start positions sit on a 20 px grid along the row: index 1 at X 20, index 6 at 60,
            // index 2 at 80, index 9 at 120, index 3 at 140, index 7 at 180, index 4 at 200 and
            // index 8 at 240. Each entry starting at 20, 80, 140 or 200 is followed 40 px later by
            // the index 6, 9, 7 or 8 entry.
            All_Animators[0, 1, 1] = new ControllerAnimationInfo(JoystickMovementPos.Centre_Up, new Rectangle(20, 142, 19, 20), centrepoint, 3);
            All_Animators[0, 1, 3] = new ControllerAnimationInfo(JoystickMovementPos.Centre_Left, new Rectangle(140, 142, 19, 20), centrepoint, 3);
            All_Animators[0, 1, 4] = new ControllerAnimationInfo(JoystickMovementPos.Centre_Right, new Rectangle(200, 142, 19, 20), centrepoint, 3);
            All_Animators[0, 1, 2] = new ControllerAnimationInfo(JoystickMovementPos.Centre_Up, new Rectangle(80, 142, 19, 20), centrepoint, 3);
            // Movements back to centre set lastframeisfirst, so the centre image is shown as their
            // final frame.
            All_Animators[0, 1, 6] = new ControllerAnimationInfo(JoystickMovementPos.Up_Centre, new Rectangle(60, 142, 19, 20), centrepoint, 3, true);
            All_Animators[0, 1, 7] = new ControllerAnimationInfo(JoystickMovementPos.Left_Centre, new Rectangle(180, 142, 19, 20), centrepoint, 3, true);
            All_Animators[0, 1, 8] = new ControllerAnimationInfo(JoystickMovementPos.Right_Centre, new Rectangle(240, 142, 19, 20), centrepoint, 3, true);
            All_Animators[0, 1, 9] = new ControllerAnimationInfo(JoystickMovementPos.Down_Centre, new Rectangle(120, 142, 19, 20), centrepoint, 3, true);
        }

        /// <summary>
        /// Large PlayStation requests also run this builder, and its entries land under pad slot
        /// (int)Xbox.
        /// </summary>
        private static void CreateXboxSuperLarge()
        {
            // Uses the same 19x20 cells on row Y 142, with the same start positions and frame
            // counts, as the small table, so small and large Xbox sticks pick identical rectangles
            // from the sheet.
            Rectangle centrepoint = new Rectangle(0, 142, 19, 20);
            All_Animators[2, (int)SEngine.ControllerType.Xbox, 0] = new ControllerAnimationInfo(JoystickMovementPos.Centre, centrepoint, centrepoint, 1);
            All_Animators[2, (int)SEngine.ControllerType.Xbox, 1] = new ControllerAnimationInfo(JoystickMovementPos.Centre_Up, new Rectangle(20, 142, 19, 20), centrepoint, 3);
            All_Animators[2, (int)SEngine.ControllerType.Xbox, 3] = new ControllerAnimationInfo(JoystickMovementPos.Centre_Left, new Rectangle(140, 142, 19, 20), centrepoint, 3);
            All_Animators[2, (int)SEngine.ControllerType.Xbox, 4] = new ControllerAnimationInfo(JoystickMovementPos.Centre_Right, new Rectangle(200, 142, 19, 20), centrepoint, 3);
            All_Animators[2, (int)SEngine.ControllerType.Xbox, 2] = new ControllerAnimationInfo(JoystickMovementPos.Centre_Down, new Rectangle(80, 142, 19, 20), centrepoint, 3);
            All_Animators[2, (int)SEngine.ControllerType.Xbox, 6] = new ControllerAnimationInfo(JoystickMovementPos.Up_Centre, new Rectangle(60, 142, 19, 20), centrepoint, 3, true);
            All_Animators[2, (int)SEngine.ControllerType.Xbox, 7] = new ControllerAnimationInfo(JoystickMovementPos.Left_Centre, new Rectangle(180, 142, 19, 20), centrepoint, 3, true);
            All_Animators[2, (int)SEngine.ControllerType.Xbox, 8] = new ControllerAnimationInfo(JoystickMovementPos.Right_Centre, new Rectangle(240, 142, 19, 20), centrepoint, 3, true);
            All_Animators[2, (int)SEngine.ControllerType.Xbox, 9] = new ControllerAnimationInfo(JoystickMovementPos.Down_Centre, new Rectangle(120, 142, 19, 20), centrepoint, 3, true);
        }

        /// <summary>
        /// Switch large entries are the only ones written under pad slot 0, and both large Switch
        /// styles read them back from there.
        /// </summary>
        private static void CreateSwitchSuperLarge()
        {
            // Switch large frames are 59x65; every entry here has 2 frames, so it spans two cells
            // from its start X.
            Rectangle centrepoint = new Rectangle(120, 164, 59, 65);

            // Index 0 is Centre, a one-frame rest pose.
            All_Animators[2, 0, 0] = new ControllerAnimationInfo(JoystickMovementPos.Centre, centrepoint, centrepoint, 1);
            // Cells step by 60 px for the up and down group: index 6 at X 0, index 1 at 60, the
            // centre at 120, index 2 at 180 and index 9 at 240. The left and right group starts at
            // 360 and also uses 420, 481 and 541.
            All_Animators[2, 0, 1] = new ControllerAnimationInfo(JoystickMovementPos.Centre_Up, new Rectangle(60, 164, 59, 65), centrepoint, 2, true);
            All_Animators[2, 0, 3] = new ControllerAnimationInfo(JoystickMovementPos.Centre_Left, new Rectangle(360, 164, 59, 65), centrepoint, 2);
            All_Animators[2, 0, 4] = new ControllerAnimationInfo(JoystickMovementPos.Centre_Right, new Rectangle(481, 164, 59, 65), centrepoint, 2);
            All_Animators[2, 0, 2] = new ControllerAnimationInfo(JoystickMovementPos.Centre_Down, new Rectangle(180, 164, 59, 65), centrepoint, 2);
            All_Animators[2, 0, 6] = new ControllerAnimationInfo(JoystickMovementPos.Up_Centre, new Rectangle(0, 164, 59, 65), centrepoint, 2);
            All_Animators[2, 0, 7] = new ControllerAnimationInfo(JoystickMovementPos.Left_Centre, new Rectangle(420, 164, 59, 65), centrepoint, 2, true);
            All_Animators[2, 0, 8] = new ControllerAnimationInfo(JoystickMovementPos.Right_Centre, new Rectangle(541, 164, 59, 65), centrepoint, 2, true);
            All_Animators[2, 0, 9] = new ControllerAnimationInfo(JoystickMovementPos.Down_Centre, new Rectangle(240, 164, 59, 65), centrepoint, 2, true);
        }
    }
}
