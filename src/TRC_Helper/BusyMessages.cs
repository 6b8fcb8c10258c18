using System.Collections.Generic;

namespace TRC_Helper
{
    namespace BusyMessages
    {
        /// <summary>
        /// Watches a set of player indexes and reports the first one that is no longer connected.
        /// </summary>
        public class BusyControllerCheck
        {
            bool IsActive;
            List<int> ControllersToCheck;
            public BusyControllerCheck()
            {

            }


            /// <summary>
            /// Copies the list, so later changes the caller makes to it have no effect. An empty
            /// list leaves the check inactive.
            /// </summary>
            public void SetUpBusyControllerCheck(List<int> ControllerIndexesToLookOutFor)
            {
                ControllersToCheck = new List<int>();
                for (int i = 0; i < ControllerIndexesToLookOutFor.Count; i++)
                {
                    ControllersToCheck.Add(ControllerIndexesToLookOutFor[i]);
                }

                IsActive = ControllerIndexesToLookOutFor.Count > 0;
            }

            public void DeactivateBusyControllerCheck()
            {
                IsActive = false;
            }


            /// <summary>
            /// Returns -1 if there is no issue, returns number if a controller got disconnected in the index of the given inputs
            /// </summary>
            public int UpdateBusyControllerCheck()
            {
                if (IsActive)
                {
                    for (int i = 0; i < ControllersToCheck.Count; i++)
                    {
                        // The stored ints are cast to PlayerIndex, so they are expected to be 0–3.
                        if (Microsoft.Xna.Framework.Input.GamePad.GetState((Microsoft.Xna.Framework.PlayerIndex)ControllersToCheck[i]).IsConnected == false)
                        {
                            return ControllersToCheck[i];
                        }
                    }
                }

                return -1;
            }
        }

        /// <summary>
        /// messagesToCheck is indexed by BusyMessageType. Only slot 0, the controller check, exists.
        /// </summary>
        public class BusyMessageManager
        {
            bool[] messagesToCheck;
            BusyControllerCheck busycontrollercheck;

            public BusyMessageManager()
            {
                messagesToCheck = new bool[1] { false };
             
            }

            /// <summary>
            /// Activates the check for when a controller is disconnected after activation, if a controller get's disconnected it will activate the disconnected player message
            /// </summary>
            public void SetControllerDisconnecteWarnings(List<int> PlayersToCheckFor)
            {
                if(busycontrollercheck == null)
                {
                    busycontrollercheck = new BusyControllerCheck();
                }

                busycontrollercheck.SetUpBusyControllerCheck(PlayersToCheckFor);

                messagesToCheck[0] = true;
            }

            public void DeactvateBusyControllerCheck()
            {
                if (busycontrollercheck != null)
                {
                    busycontrollercheck.DeactivateBusyControllerCheck();
                }

                messagesToCheck[0] = false;
            }

            /// <summary>
            /// Will activate a message in the message ActivateMessageRenderer_ControllerDisconnect if a controller is disconnected
            /// </summary>
            public void UpdateBusyMessageManager(MessageRenderer.Message_Renderer messagemanager, SEngine.SpringFont gamefont)
            {
                // This opens a new disconnect message on every frame a pad is missing, and each
                // one restarts the fade and the buttons. The caller has to stop calling this while
                // the message is open.
                if (messagesToCheck[(int)BusyMessageType.ControllerDisconnect])
                {
                    int PlayerWhoisNotHere = busycontrollercheck.UpdateBusyControllerCheck();

                    if(PlayerWhoisNotHere > -1)
                    {
                      
                        messagemanager.ActivateMessageRenderer_ControllerDisconnect(MessageRenderer.MessageType.ControllerDisconnected, PlayerWhoisNotHere, gamefont);
                    }
                }
            }
        }
    }
}
