/*
 * Finds the sprite sheet rectangle for a controller button icon. It takes the rectangle table for
 * the button style and controller type from BaseBtnConfig, building one with
 * GetColourCorretedSpriteList when that slot is null. It then indexes the table as [row, column]:
 * row 1 for pressed, row 0 for released, and the column chosen by the button. For B, LB and RB, a
 * non-null Switch status moves the column to match the joy-con configuration and side.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SEngine;
using SEngine.Input.Switch;
using System;
using System.Linq;


namespace TRC_Helper.ControllerUI
{
    //basically a merger of:
    // 1, 'ControllerAnimationInfo' which gets the recangles of the joystick icon sprites from a sheet - it did this for any controller type, even if the joystick ddn't exist
    // 2, 'ButtonIconData' which did the same for the buttons o the controller.

    public class ControllerButtonData
    {
        /// <summary>
        /// IsPressed picks the row for every button; switchcontrollerstatus matters only for B, LB
        /// and RB.
        /// </summary>
        public static Rectangle GetControllerIcon(ControllerType controllertype, bool IsPressed, ControllerButton controllerbutton, ButtonStyle buttonstyle, SwitchControllerStatus switchcontrollerstatus = null)
        {
            // The enum values are used directly as array indexes, so each style and controller
            // type must have a slot in these tables.
            Rectangle[,] re = BaseBtnConfig.btnconfigs[(int)buttonstyle].ControllerRects[(int)controllertype];
            if (re == null)
            {
                re = BaseBtnConfig.GetColourCorretedSpriteList(buttonstyle, controllertype);
            }
            // With no Switch status the columns are A 0, B 1, X 2, Y 3, LB 6, RB 7, Select 12 and
            // Start 13.
            switch (controllerbutton)
            {
                case ControllerButton.Controller_A:
                    if (IsPressed == true)
                    {
                        return re[1, 0];
                    }
                    return re[0, 0];
                case ControllerButton.Controller_B:
                    if (IsPressed == true)
                    {
                        if (switchcontrollerstatus == null)
                        {
                            return re[1, 1];
                        }
                        else
                        {
                            // DiscreteJoyCon and SplitProCon use column 4 for B; every other
                            // configuration uses column 5.
                            if (switchcontrollerstatus.thisconfig == SwitchConfig.DiscreteJoyCon || switchcontrollerstatus.thisconfig == SwitchConfig.SplitProCon)
                            {
                                return re[1, 4];
                            }
                            else //procon
                            {
                                return re[1, 5];
                            }
                        }
                    }

                    if (switchcontrollerstatus == null)
                    {
                        return re[0, 1];
                    }
                    else
                    {
                        if (switchcontrollerstatus.thisconfig == SwitchConfig.DiscreteJoyCon || switchcontrollerstatus.thisconfig == SwitchConfig.SplitProCon)
                        {
                            return re[0, 4];
                        }
                        else //procon
                        {
                            return re[0, 5];
                        }
                    }
                case ControllerButton.Controller_X:
                    if (IsPressed == true)
                    {
                        return re[1, 2];
                    }
                    return re[0, 2];
                case ControllerButton.Controller_Y:
                    if (IsPressed == true)
                    {
                        return re[1, 3];
                    }
                    return re[0, 3];
                case ControllerButton.Controller_LB:

                    // With no status, LB uses column 6 as it does for the other controller types.
                    if (switchcontrollerstatus == null)
                    {
                        if (IsPressed == true)
                        {
                            return re[1, 6];
                        }
                        return re[0, 6];
                    }

                    // A discrete left joy-con keeps column 6 and a discrete right one uses 10;
                    // other configurations, split ones included, use column 8.
                    if (switchcontrollerstatus.thisconfig == SwitchConfig.DiscreteJoyCon)
                    {
                        if (switchcontrollerstatus.isleft == true)
                        {
                            if (IsPressed == true)
                            {
                                return re[1, 6];
                            }
                            return re[0, 6];
                        }
                        

                        if (IsPressed == true)
                        {
                            return re[1, 10];
                        }
                        return re[0, 10];
                    }


                    if (IsPressed == true)
                    {
                        return re[1, 8];
                    }
                    return re[0, 8];
                case ControllerButton.Controller_RB:

                    if (switchcontrollerstatus == null)
                    {
                        if (IsPressed == true)
                        {
                            return re[1, 7];
                        }
                        return re[0, 7];
                    }

                    // A discrete right joy-con uses column 9 and a discrete left one uses 11;
                    // other configurations also use 9, while no status at all gives 7.
                    if (switchcontrollerstatus.thisconfig == SwitchConfig.DiscreteJoyCon)
                    {
                        if (switchcontrollerstatus.isleft == false)
                        {
                            if (IsPressed == true)
                            {
                                return re[1, 9];
                            }
                            return re[0, 9];
                        }
                        else //right, but left joy-con
                        {
                            if (IsPressed == true)
                            {
                                return re[1, 11];
                            }
                            return re[0, 11];
                        }
                    }

                    if (IsPressed == true)
                    {
                        return re[1, 9];
                    }

                    return re[0, 9];
                // Select and Start ignore the Switch status.
                case ControllerButton.Controller_Select:
                    if (IsPressed == true)
                    {
                        return re[1, 12];
                    }
                    return re[0, 12];
                    
                case ControllerButton.Controller_Start:
                    if (IsPressed == true)
                    {
                        return re[1, 13];
                    }
                    return re[0, 13];
                  
            }
            // Any button without a case above reaches this, Controller_BlankButton included.
            throw new Exception("TRC_HELPER_PC_BUTTONS: Button not referenced in controller sprites class");
        }
    }
}
