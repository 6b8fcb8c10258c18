/*
 * Queues incoming pushes and hands each one to its processor on the thread that calls ProcessPump.
 * Items move from RecievedPush to ProcessingPush under QueueLock and are then dispatched in
 * arrival order after the lock is released, so a slow handler does not hold QueueLock. Processors
 * are registered under a type name in InstanceCreators.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using Newtonsoft.Json;

namespace Spring.Comms.Core.PushProcessors
{
    public class PushProcessorManager
    {
        private static PushProcessorManager singleton;
        /// <summary>
        /// Created on first access; every later read returns the same instance.
        /// </summary>
        public static PushProcessorManager Singleton
        {
            get
            {
                if (singleton == null)
                {
                    singleton = new PushProcessorManager();
                }
                return singleton;
            }
        }
        //From server  Queue -> Processing Queue
        public object QueueLock = new object();
        private Queue<PushProcessorAndObjectPair> RecievedPush = new Queue<PushProcessorAndObjectPair>();
        private Queue<PushProcessorAndObjectPair> ProcessingPush = new Queue<PushProcessorAndObjectPair>();

        private Dictionary<string, BasePushProcessor> InstanceCreators = new Dictionary<string, BasePushProcessor>();


        /// <summary>
        /// The key is typeof(T).Name, which has no namespace, so two types with the same short name
        /// share one slot. The first registration for a name stays, and later ones are ignored
        /// without notice.
        /// </summary>
        public void RegisterPushProcessor<T>(BasePushProcessor inBasePushProcessor)
        {
            Type genericTypeSupport = typeof(T);
            string genericTypeName = genericTypeSupport.Name.ToString();

            if (InstanceCreators.ContainsKey(genericTypeName))
            {
                return;
            }

            InstanceCreators[genericTypeName] = inBasePushProcessor;
        }
        public void PushRequestString(string inPushString)
        {
        }

        internal RijndaelManaged HashRijn;
        internal byte[] HashRignKey;
        /// <summary>
        /// True while ProcessPump moves items between the two queues.
        /// </summary>
        public bool ProcessingLock;

        public void ProcessPump()
        {
            ProcessingLock = true;
            lock (QueueLock)
            {
                while (RecievedPush.Count != 0)
                {
                    ProcessingPush.Enqueue(RecievedPush.Dequeue());
                }
            }
            ProcessingLock = false;

            while (ProcessingPush.Count != 0)
            {
                PushProcessorAndObjectPair p = ProcessingPush.Dequeue();
                p.PushProcessor.OnHandlePush(p.ObjectData);
            }
        }
    }
}
