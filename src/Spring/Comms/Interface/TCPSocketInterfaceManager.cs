/*
 * Keeps a list of socket listeners; unlike the two Pix managers, it is not a singleton.
 */
using System.Collections.Generic;
using System.Net;

namespace Spring.Comms.Interface
{
    class TCPSocketInterfaceManager
    {
        public List<SpringTCPSocketInterface> SocketLists = new List<SpringTCPSocketInterface>();

        /// <summary>
        /// Each construction sets the process-wide Expect100Continue flag to false again.
        /// </summary>
        public TCPSocketInterfaceManager()
        {
            ServicePointManager.Expect100Continue = false;
        }

        public void AddInterface(SpringTCPSocketInterface inCEvent)
        {
            SocketLists.Add(inCEvent);
        }
    }
}
