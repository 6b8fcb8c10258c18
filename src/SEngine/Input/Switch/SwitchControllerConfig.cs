/*
 * Keeps Switch controller settings and helpers as static state shared by the whole process.
 * InitializeNativeController stores player limits and selection flags, and InitializeCustomSwitch
 * sets the flag that UpdateSwitchController checks before anything else. AssignControllerStatus
 * builds a SwitchControllerStatus for one slot by asking the XNA GamePad whether that slot is
 * connected. IsThisButtonHeld walks the list from GetAllControllers and gathers indices, and
 * appletResult is a public field that callers read and ClearAppletResult resets.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace SEngine.Input.Switch
{
    public class SwitchControllerConfig
    {
        /// <summary>
        /// These settings are written only by InitializeNativeController, and until it runs they
        /// keep the default values for their types (0 and false).
        /// </summary>
        private static byte MaxNumberOfPlayers;
        private static byte MinNumberOfPlayers;
        private static bool KeepCurrentControllers;
        private static bool SingleMode;
        private static bool NoGapsInIndex;
        private static bool ColourIdentify;
        private static bool PermitDual;
        private static bool ExplainText;
        /// <summary>
        /// Public, so any caller can set or read it directly; ClearAppletResult puts it back to
        /// None.
        /// </summary>
        public static AppletResultType appletResult = AppletResultType.None;
        /// <summary>
        /// Readonly and fixed at 8, matching the eight numbered ids No1 to No8 in SwitchID.
        /// </summary>
        public static readonly int numberOfSupportedJoycons = 8;
        /// <summary>
        /// Set by InitializeCustomSwitch; when true, UpdateSwitchController returns at once.
        /// </summary>
        static bool useOwnControllerApplet = false;
        /// <summary>
        /// Copies each argument into its static field, overwriting values from any earlier call; no
        /// ranges are checked, so a minimum above the maximum is stored as given.
        /// </summary>
        public static void InitializeNativeController(byte _minPlayers, byte _maxPlayers, bool _keepCurrentControllers, bool _singleMode, bool _noGapsInIndex, bool _colourIdentify, bool _permitDual, bool _explainText)
        {
            MaxNumberOfPlayers = _maxPlayers;
            MinNumberOfPlayers = _minPlayers;
            KeepCurrentControllers = _keepCurrentControllers;
            SingleMode = _singleMode;
            NoGapsInIndex = _noGapsInIndex;
            ColourIdentify = _colourIdentify;
            PermitDual = _permitDual;
            ExplainText = _explainText;
        }

        /// <summary>
        /// True only for LB, RB, RT, LT and NoButtonController. Controller_LB and Controller_RB
        /// share the values of LB and RB, so they also return true.
        /// </summary>
        public static bool ShouldThisControllerButtonBeColoured(ControllerButton controllerbutton)
        {
            if(controllerbutton == ControllerButton.LB || controllerbutton == ControllerButton.RB ||
                controllerbutton == ControllerButton.RT || controllerbutton == ControllerButton.LT ||
                controllerbutton == ControllerButton.NoButtonController)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Maps a layout to its piece count by exact match: Handheld gives 3, JoyconPair gives 2,
        /// and anything else gives 1, including ProController and combined values such as Handheld
        /// | JoyconPair. A null argument throws when thisconfig is read.
        /// </summary>
        public static int HowManyPiecesHasThisConfig(SwitchControllerStatus switchcontrollerstatus)
        {
            if(switchcontrollerstatus.thisconfig == SwitchConfig.Handheld)
            {
                return 3;
            }
            else if(switchcontrollerstatus.thisconfig == SwitchConfig.JoyconPair)
            {
                return 2;
            }
            return 1;
        }

        public static void ActivateNativeControllerSelection()
        {

        }

        public static int GetSelectedNPadID()
        {
            return 0;
        }

        public static void DisposeControllerSelection()
        {

        }

        public static bool GetIsConnected(int ControllerIndex)
        {
            return false;
        }

        public static SwitchControllerStatus GetOneController(int ControllerIndex)
        {
            var controllerStatus = new SwitchControllerStatus();
            return controllerStatus;
        }

        public static List<SwitchControllerStatus> GetAllControllers()
        {
            var allControllerList = new List<SwitchControllerStatus>();
            return allControllerList;
        }

        /// <summary>
        /// Fills in a fresh status for one slot, setting thisconfig to ProController for every
        /// slot. The index is cast straight to PlayerIndex, so 0 asks GamePad about PlayerIndex.One
        /// and 3 about PlayerIndex.Four.
        /// </summary>
        internal static SwitchControllerStatus AssignControllerStatus(int ControllerNum)
        {
            var status = new SwitchControllerStatus();
            status.ControllerIndex = ControllerNum;
            status.thisconfig = SwitchConfig.ProController;
            status.IsConnected = GamePad.GetState((PlayerIndex)ControllerNum).IsConnected;
            return status;
        }

        /// <summary>
        /// Returns the ControllerIndex of each controller from GetAllControllers whose
        /// isAnyButtonPressed is set, in list order; an empty list gives an empty result.
        /// </summary>
        public static List<int> IsThisButtonHeld()
        {
            var nums = new List<int>();
            var _allControllers = GetAllControllers();
            foreach (var controller in _allControllers)
            {
                if (controller.isAnyButtonPressed)
                {
                    nums.Add(controller.ControllerIndex);
                }
            }
            return nums;
        }

        public static void InitializeSwitchConsole(SwitchConfig supportedSwitchStyles, SwitchOrient supportedSwitchOrient, HandheldActivationType handheldActivateType)
        {

        }

        public static void InitializeCustomSwitch(bool useOwnApplet)
        {
            useOwnControllerApplet = useOwnApplet;
        }

        public static void ClearAppletResult()
        {
            appletResult = AppletResultType.None;
        }

        public static SwitchMode GetSwitchMode()
        {
            SwitchMode _mode = SwitchMode.None;
            return _mode;
        }

        /// <summary>
        /// Returns early when InitializeCustomSwitch has turned on useOwnControllerApplet.
        /// </summary>
        public static void UpdateSwitchController()
        {
            if (useOwnControllerApplet)
            {
                return;
            }
        }

        public static void MergeSingleJoyConsIntoOne()
        {

        }

        public static void UpdateForHandheldSwap()
        {

        }

        public static bool IsShowingNativeControllerSelection()
        {
            return false;
        }

        public static void SwapSwitchControllers(int firstControllerIndex, int secondControllerIndex)
        {

        }

        public static void SeperateDualControllers()
        {

        }

        public static void ChangeSwitchConfigs()
        {

        }
    }
}
