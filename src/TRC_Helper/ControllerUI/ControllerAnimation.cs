/*
 * Builds lists of on-screen controller prompts. ControllerAnim is one step: either a stick
 * movement played frame by frame, or a single button icon shown pressed or released.
 * ControllerAnimation keeps several parallel chains of steps, and each Add method starts a new
 * chain holding one step. CopyFromAnimation rebuilds the chain lists but reuses its source's step
 * objects.
 */
using Microsoft.Xna.Framework;
using SEngine;
using SEngine.Input;
using SEngine.Input.Switch;
using System.Collections.Generic;

namespace TRC_Helper.ControllerUI
{
    //This class has the job of managing control flow for what needs to be played on screen in a daisy chain

    // It is optimised for joysticks going to the centre in a 'linked_point_to_point' manner - but basic button questions can be asked too


    //a single question
    public class ControllerAnim
    {
        public JoystickMovementPos joystickmovement;

        public ControllerButton controllerbutton;
        public float TimeAfter;

        public ButtonStyle buttonstyle;
        public ControllerType controllertype;
        public SwitchControllerStatus switchcontrollerstatus;

        /// <summary>
        /// Passed with SkipFirstFrame to ControllerAnimationInfo.GetFramcount and GetRect, which
        /// use the pair to choose how many frames play and which rectangle each frame shows.
        /// </summary>
        public bool IncludeCentrePoint;

        /// <summary>
        /// Multiplies the display's base scale for button steps only; the stick constructor leaves
        /// it at zero and the stick path never reads it.
        /// </summary>
        public float ScaleMultiplier;

        /// <summary>
        /// Chooses which constructor's fields are meaningful and which branch TRC_ButtonDisplay
        /// takes when it loads this step.
        /// </summary>
        public bool IsButtonNotStick;
        public bool IsPressed;

        /// <summary>
        /// How long each stick frame stays on screen before TRC_ButtonDisplay moves to the next
        /// one.
        /// </summary>
        public float FrameTime;

        public bool SkipFirstFrame;

        //for displaying a joystick icon
        public ControllerAnim(ControllerType _controllertype, JoystickMovementPos _joymov, float _eachframetimevalue, float _timeafteranim, ButtonStyle _buttonstyle = ButtonStyle.Super, bool _IncludeCentrePoint = false, bool skipfirstframe = false)
        {
            TimeAfter = _timeafteranim;
            buttonstyle = _buttonstyle;
            IncludeCentrePoint = _IncludeCentrePoint;
            FrameTime = _eachframetimevalue;

            SkipFirstFrame = skipfirstframe;

            controllertype = _controllertype;
            joystickmovement = _joymov;

            IsButtonNotStick = false;
        }

        //for display a basic button icon
        public ControllerAnim(ControllerType _controllertype, ButtonStyle _buttonstyle, ControllerButton _controllerbutton, bool _pressed, float _timeafteranim, float scale = 1, SwitchControllerStatus _switchcontrollerstatus = null)
        {
            TimeAfter = _timeafteranim;
            switchcontrollerstatus = _switchcontrollerstatus;

            controllertype = _controllertype;
            buttonstyle = _buttonstyle;

            controllerbutton = _controllerbutton;
            IsPressed = _pressed;
            ScaleMultiplier = scale;

            // FrameTime stays zero for button steps, so inside a multi-step list TRC_ButtonDisplay
            // moves past a button step on the first update with a positive DeltaTime.
            IsButtonNotStick = true;
        }
    }

    //a synced but seperate daisy chain of ControllerAnim
    public class ControllerAnimation
    {
        public List<List<ControllerAnim>> mydaisychains = new List<List<ControllerAnim>>();
        public void AddNewDaisyChainWithMovingStick(ControllerType _controllertype, JoystickMovementPos _joymov, float _time, float _timeafteranim, ButtonStyle _buttonstyle = ButtonStyle.Super, bool _IncludeCentrePoint = false, bool skipfirstframe = false)
        {
            mydaisychains.Add(new List<ControllerAnim>());

            if (mydaisychains[mydaisychains.Count - 1].Count > 0)
            {
                if (mydaisychains[mydaisychains.Count - 1][mydaisychains[mydaisychains.Count - 1].Count - 1].joystickmovement != JoystickMovementPos.Centre)
                {
                    mydaisychains[mydaisychains.Count - 1].Add(new ControllerAnim(_controllertype, JoystickMovementPos.Centre, 0.05f, 0f, _buttonstyle));
                }
            }
            mydaisychains[mydaisychains.Count - 1].Add(new ControllerAnim(_controllertype, _joymov, _time, _timeafteranim, _buttonstyle, _IncludeCentrePoint, skipfirstframe));
        }

        public void AddNewDaisyChainWithoutMovingStick(float _timeafteranim)
        {
            mydaisychains.Add(new List<ControllerAnim>());
            // One Centre stick step on Xbox with a frame time of 10000, so the still pose stays up
            // until that much time has been counted down.
            mydaisychains[mydaisychains.Count - 1].Add(new ControllerAnim(ControllerType.Xbox, JoystickMovementPos.Centre, 10000, _timeafteranim));
        }

        public void AddNewDaisyChainWithButtonPress(ControllerType _controllertype, ButtonStyle buttonstyle, ControllerButton _controllerbutton, bool _pressed, float _timeafteranim, SwitchControllerStatus _switchcontrollerstatus = null)
        {
            mydaisychains.Add(new List<ControllerAnim>());
            mydaisychains[mydaisychains.Count - 1].Add(new ControllerAnim(_controllertype, buttonstyle, _controllerbutton, _pressed, _timeafteranim, 1, _switchcontrollerstatus));
        }


        public void CopyFromAnimation(ControllerAnimation copyObject, bool replacewithcurrentcontrollertype)
        {
            // Any chains held before are discarded, not merged with the copied ones.
            mydaisychains = new List<List<ControllerAnim>>();
            for (int t = 0; t < copyObject.mydaisychains.Count; t++)
            {
                mydaisychains.Add(new List<ControllerAnim>());
                for (int q = 0; q < copyObject.mydaisychains[t].Count; q++)
                {
                    // The step object itself is added, not a copy, so both animations refer to the
                    // same ControllerAnim.
                    mydaisychains[t].Add(copyObject.mydaisychains[t][q]);
                    if (replacewithcurrentcontrollertype == true)
                    {
                        // Because the step is shared, this also sets copyObject's step to the
                        // current controller type.
                        mydaisychains[t][q].controllertype = TRCInput.controllertype;
                    }
                }
            }
        }
    }
}
