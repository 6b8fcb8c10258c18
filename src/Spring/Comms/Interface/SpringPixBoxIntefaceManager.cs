/*
 * Holds one shared list of inbox listeners. The inbox response handler offers each package to them
 * in the order they were added.
 */
using System.Collections.Generic;
using System.Net;

namespace Spring.Comms.Interface
{
    class SpringPixBoxIntefaceManager
    {
        private static SpringPixBoxIntefaceManager localSingleton;
        public static SpringPixBoxIntefaceManager Singleton
        {
            get
            {
                if (localSingleton == null)
                {
                    localSingleton = new SpringPixBoxIntefaceManager();
                }
                return localSingleton;
            }
        }

        public List<SpringPixBoxInteface> PixBoxList = new List<SpringPixBoxInteface>();

        /// <summary>
        /// Sets a process-wide flag so that HTTP POSTs send their body without first waiting for a
        /// 100-Continue reply.
        /// </summary>
        private SpringPixBoxIntefaceManager()
        {
            ServicePointManager.Expect100Continue = false;
        }

        /// <summary>
        /// A listener added twice sees each package twice.
        /// </summary>
        public void AddInterface(SpringPixBoxInteface inCEvent)
        {
            PixBoxList.Add(inCEvent);
        }
    }
}
