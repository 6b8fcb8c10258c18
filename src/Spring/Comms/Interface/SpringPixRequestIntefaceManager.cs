/*
 * Keeps one lazily created, shared list of request listeners, built the same way as the inbox
 * listener manager.
 */
using System.Collections.Generic;
using System.Net;

namespace Spring.Comms.Interface
{
    class SpringPixRequestIntefaceManager
    {
        private static SpringPixRequestIntefaceManager localSingleton;
        public static SpringPixRequestIntefaceManager Singleton
        {
            get
            {
                if (localSingleton == null)
                {
                    localSingleton = new SpringPixRequestIntefaceManager();
                }
                return localSingleton;
            }
        }

        public List<SpringPixRequestInteface> PixReqList = new List<SpringPixRequestInteface>();

        /// <summary>
        /// The constructor is private, so instances come only through Singleton. Construction also
        /// turns off the process-wide Expect100Continue setting for HTTP requests.
        /// </summary>
        private SpringPixRequestIntefaceManager()
        {
            ServicePointManager.Expect100Continue = false;
        }

        /// <summary>
        /// There is no duplicate check, so the same listener can be added more than once.
        /// </summary>
        public void AddInterface(SpringPixRequestInteface inCEvent)
        {
            PixReqList.Add(inCEvent);
        }
    }
}
