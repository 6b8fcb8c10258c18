/*
 * Drives two polling loops, one for the inbox and one for the outbox, through chained requests on
 * SpringCommManager.Singleton. If a check fails or its PMSG is null, the handler sleeps for
 * mPixBoxCheckTime and checks again. If a check returns packages, the handler sends a confirm, and
 * the confirm handler then sleeps and checks again whatever its outcome. Each sleep blocks
 * whichever thread runs the handler, and three further handlers take no action at all.
 */
using System.Collections.Generic;
using Spring.DataBinding.Data;
using Spring.Comms.Interface;
using System.Threading;

namespace Spring.Comms.Response
{
    public class CheckPixBoxInboxResponseHandler : ClientResponseHandler<GetPixBoxInboxResponse>
    {
        public override void HandleResponse(GetPixBoxInboxResponse inResponse)
        {
            // Null means nothing is waiting. An empty list is not null, so it goes on to the
            // confirm step with no packages.
            if (inResponse.PMSG == null)
            {
                System.Threading.Thread.Sleep(SpringCommManager.Singleton.mPixBoxCheckTime);
                SpringCommManager.Singleton.CheckInbox();
                return;
            }
            else
            {
                List<PixPackage> CheckedPackages = new List<PixPackage>();

                for (int i = 0; i < inResponse.PMSG.Count; i++)
                {
                    PixPackage pixPack = inResponse.PMSG[i];

                    // A package is confirmed only when every listener handled it. The others stay
                    // on the server and come back with a later inbox check.
                    bool handled = true;

                    foreach (SpringPixBoxInteface s in SpringPixBoxIntefaceManager.Singleton.PixBoxList)
                    {
                        // The &= operator does not short-circuit, so every listener sees each
                        // package even after one returns false. With no listeners registered,
                        // handled stays true and every package is confirmed.
                        handled &= s.MsgRecieved(pixPack);
                    }
                    if (handled)
                    {
                        CheckedPackages.Add(pixPack);
                    }
                }
                // Confirming sends the handled packages back to the server. Its response handler
                // then restarts the inbox poll.
                SpringCommManager.Singleton.ConfirmPackage(CheckedPackages);
            }
        }

        /// <summary>
        /// Polls again after a failed inbox check, like the outbox loop.
        /// </summary>
        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
            // Unlike the game-event handlers, this one does not call the base failure handler; it
            // only waits and polls again.
            System.Threading.Thread.Sleep(SpringCommManager.Singleton.mPixBoxCheckTime);
            SpringCommManager.Singleton.CheckInbox();
        }
    }

    public class CheckPixBoxOutboxResponseHandler : ClientResponseHandler<CheckPixBoxOutboxResponse>
    {
        public override void HandleResponse(CheckPixBoxOutboxResponse inResponse)
        {
            // The outbox has no listener step: a non-null PMSG is confirmed as a whole.
            if (inResponse.PMSG == null)
            {
                System.Threading.Thread.Sleep(SpringCommManager.Singleton.mPixBoxCheckTime);
                SpringCommManager.Singleton.CheckOutbox();
                return;
            }
            else
            {
                
                SpringCommManager.Singleton.ConfirmOutbox(inResponse.PMSG);
            }
        }

        /// <summary>
        /// A failed outbox check retries after the same delay, which keeps the loop running.
        /// </summary>
        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
            System.Threading.Thread.Sleep(SpringCommManager.Singleton.mPixBoxCheckTime);
            SpringCommManager.Singleton.CheckOutbox();
        }
    }



    public class ConfirmPixBoxInboxResponseHandler : ClientResponseHandler<ConfirmPixBoxInboxResponse>
    {
        /// <summary>
        /// Closes the inbox loop: on success or failure, the next check follows after the delay.
        /// </summary>
        public override void HandleResponse(ConfirmPixBoxInboxResponse inResponse)
        {
            System.Threading.Thread.Sleep(SpringCommManager.Singleton.mPixBoxCheckTime);
            SpringCommManager.Singleton.CheckInbox();
        }

        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
            System.Threading.Thread.Sleep(SpringCommManager.Singleton.mPixBoxCheckTime);
            SpringCommManager.Singleton.CheckInbox();
        }
    }

    public class ConfirmPixBoxOutboxResponseHandler : ClientResponseHandler<ConfirmPixBoxOutboxResponse>
    {
        /// <summary>
        /// Closes the outbox loop in the same way as the inbox confirm handler.
        /// </summary>
        public override void HandleResponse(ConfirmPixBoxOutboxResponse inResponse)
        {
            System.Threading.Thread.Sleep(SpringCommManager.Singleton.mPixBoxCheckTime);
            SpringCommManager.Singleton.CheckOutbox();
        }

        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
            System.Threading.Thread.Sleep(SpringCommManager.Singleton.mPixBoxCheckTime);
            SpringCommManager.Singleton.CheckOutbox();
        }
    }

    /// <summary>
    /// Both methods are empty, so a reply here restarts no loop and reports nothing.
    /// </summary>
    public class ConfirmProcessPixBoxRequestResponseHandler : ClientResponseHandler<ConfirmProcessPixBoxRequestResponse>
    {
        public override void HandleResponse(ConfirmProcessPixBoxRequestResponse inResponse)
        {
        }

        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
        }
    }

    /// <summary>
    /// Takes no action on either outcome.
    /// </summary>
    public class ProcessPixBoxRequestResponseHandler : ClientResponseHandler<ProcessPixBoxRequestResponse>
    {
        public override void HandleResponse(ProcessPixBoxRequestResponse inResponse)
        {

        }

        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {

        }
    }


    /// <summary>
    /// Takes no action on either outcome.
    /// </summary>
    public class SendPixBoxConvoPackResponseHandler : ClientResponseHandler<SendPixBoxConvoPackResponse>
    {
        public override void HandleResponse(SendPixBoxConvoPackResponse inResponse)
        {
        }

        public override void HandleFailedResponse(ErrorDataPacket inFailedResponse)
        {
        }
    }
}
