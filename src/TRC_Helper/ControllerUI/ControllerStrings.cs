/*
 * Returns the text label for a button on an Xbox or Switch controller. Xbox labels follow the enum
 * names, while Switch labels swap A with B and X with Y. Any other controller type, or a button
 * with no case, throws.
 */
using Microsoft.Xna.Framework;
using SEngine;
using System;
using SEngine.Input.Switch;


namespace TRC_Helper.ControllerUI
{
    public class ControllerStrings
    {
        public static string GetButtonAsString(SEngine.ControllerButton button, SEngine.ControllerType controllertype, SwitchControllerStatus controllerStatus)
        {
            switch (controllertype)
            {
                case ControllerType.Xbox:

                    switch (button)
                    {
                        case ControllerButton.Controller_A: return "A";
                        case ControllerButton.Controller_B: return "B";
                        case ControllerButton.Controller_Y: return "Y";
                        case ControllerButton.Controller_X: return "X";
                        case ControllerButton.Controller_Start: return "START";
                    }
                    // Xbox buttons without a case, such as LB, RB and Select, fall out of the
                    // switch to the exception.
                    break;

                case ControllerType.Switch:
                    switch (button)
                    {
                        // The Switch face buttons are labelled crosswise: Controller_A shows B,
                        // Controller_X shows Y, and so on.
                        case ControllerButton.Controller_A: return "B";
                        case ControllerButton.Controller_B: return "A";
                        case ControllerButton.Controller_Y: return "X";
                        case ControllerButton.Controller_X: return "Y";
                        case ControllerButton.Controller_Start: return "START";
                        case ControllerButton.Controller_LB:
                            // No status gives LB; a discrete joy-con or split pro controller gives
                            // SL, and other configurations give L.
                            if (controllerStatus != null)
                            {
                                if (controllerStatus.thisconfig == SwitchConfig.DiscreteJoyCon || controllerStatus.thisconfig == SwitchConfig.SplitProCon)
                                {
                                 return "SL";
                                }
                                else
                                {
                                    return "L";
                                }

                            }
                            return "LB";

                        case ControllerButton.Controller_RB:
                            // RB follows the same rule as LB: RB with no status, SR for discrete
                            // or split, and R otherwise.
                            if (controllerStatus != null)
                            {
                                if (controllerStatus.thisconfig == SwitchConfig.DiscreteJoyCon || controllerStatus.thisconfig == SwitchConfig.SplitProCon)
                                {
                                    return "SR";
                                }
                                else
                                {
                                    return "R";
                                }

                            }
                            return "RB";
                    }

         break;

            }


            // Reached for any controller type other than Xbox and Switch, and for buttons without
            // a case in their block.
            throw new Exception("string mised");
        }
    }
}
