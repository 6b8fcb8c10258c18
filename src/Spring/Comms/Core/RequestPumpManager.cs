/*
 * Collects callbacks from any thread and runs them later, in order, on the thread that calls
 * ProcessPump.
 */
using System.Collections.Generic;

namespace Spring.Comms.Core
{
    public class RequestPumpManager
    {
        public object QueueLock = new object();
        public Queue<RequestProcessorAndObjectPair> RecievedProcessors = new Queue<RequestProcessorAndObjectPair>();

        public Queue<RequestProcessorAndObjectPair> ProcessingProcessors = new Queue<RequestProcessorAndObjectPair>();

        public bool ProcessingLock;
        /// <summary>
        /// Spins without sleeping while ProcessingLock is set, then enqueues under QueueLock.
        /// </summary>
        public void AddEventToCall(RequestProcessed requestToProcessor, object toPassBack)
        {
            while (ProcessingLock) ; 

            lock (QueueLock)
            {

                RecievedProcessors.Enqueue(new RequestProcessorAndObjectPair { Request = requestToProcessor, ObjectData = toPassBack });

            }
        }

        /// <summary>
        /// Callbacks added while dispatch runs land in RecievedProcessors and wait for the next
        /// pump. If a callback throws, the remaining ones stay in ProcessingProcessors and run
        /// first on the next call.
        /// </summary>
        public void ProcessPump()
        {
            ProcessingLock = true;
            lock (QueueLock)
            {
                while (RecievedProcessors.Count != 0)
                {
                    ProcessingProcessors.Enqueue(RecievedProcessors.Dequeue());
                }
            }
            ProcessingLock = false;

            while (ProcessingProcessors.Count != 0)
            {
                RequestProcessorAndObjectPair p = ProcessingProcessors.Dequeue();
                p.Request(p.ObjectData);
            }
        }
    }
}
