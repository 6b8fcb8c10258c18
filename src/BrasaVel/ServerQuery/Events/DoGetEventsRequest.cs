/*
 * Loads game events newer than a given version in two stages. One request returns the latest
 * version and the IDs of changed events, then one metadata request per ID turns each reply into an
 * EventBase. The constructor does all the work and reports through outdelegate. The
 * GetEventsResponse and a countdown are captured by the nested callbacks and shared between them.
 * Success is reported once the countdown reaches zero, or at once for an empty ID list, so failed
 * events are left out of the result rather than holding it back. Every failure before the per-ID
 * stage is reported as NoInternet.
 */
using System;
using BrasaVel.Server;
using Spring.Comms.Core.GameEvents;
using Spring.Comms;

namespace BrasaVel.ServerQuery.Events
{
    internal class DoGetEventsRequest
    {
        public DoGetEventsRequest(GetEventsManager.Del_DidGetEventsResponse outdelegate, int LastGotVersionNumber)
        {
            GetEventsResponse geresponse = new GetEventsResponse();
            // The version stays -1 in the reply whenever the request fails before the server's
            // version is read.
            geresponse.ThisEventGetVersion = -1;

            Spring.Comms.Response.Get_GameEventGetAllEventsIDsFromVersion_Handler getgameevents = new Spring.Comms.Response.Get_GameEventGetAllEventsIDsFromVersion_Handler();
            Spring.DataBinding.Data.Get_GameEventGetAllEventsIDsFromVersion getall = new Spring.DataBinding.Data.Get_GameEventGetAllEventsIDsFromVersion();
            
            getall.P = 1;
            // The caller's last received version goes out as PVER; the reply's LATESTVER becomes
            // ThisEventGetVersion.
            getall.PVER = LastGotVersionNumber;
            bool submitted = SpringCommManager.Singleton.DoRequest<Spring.DataBinding.Data.GameEvents_GetGameEventIDsFromCurrentVersion_Response, Spring.DataBinding.Data.Get_GameEventGetAllEventsIDsFromVersion>(
                  getall,
                  new RequestProcessed(inResponse =>
                  {
                      // Error packets are handled before the explicit cast below, which throws
                      // rather than yielding null when the object is of an unrelated type.
                      Spring.DataBinding.Data.ErrorDataPacket packet = inResponse as Spring.DataBinding.Data.ErrorDataPacket;
                      if (packet != null)
                      {
                          Console.WriteLine("Get_GameEventGetAllEventsIDsFromVersion FAILED ERROR DATA PACKET");
                          outdelegate(geresponse, ServerRequestErrorType.NoInternet);
                          return;
                      }

                      Spring.DataBinding.Data.GameEvents_GetGameEventIDsFromCurrentVersion_Response response = (Spring.DataBinding.Data.GameEvents_GetGameEventIDsFromCurrentVersion_Response)inResponse;
                      // Only a null inResponse reaches this branch, since an explicit cast of null
                      // yields null.
                      if (response == null)
                      {
                          Console.WriteLine("Get_GameEventGetAllEventsIDsFromVersion FAILED");
                          outdelegate(geresponse, ServerRequestErrorType.NoInternet);
                          return;
                      }
                      // Set before the ID check, so even the NoInternet reply for a missing ID
                      // list carries the server's latest version.
                      geresponse.ThisEventGetVersion = response.LATESTVER;

                      string Debugger = "";

                      if (response.IDS == null)
                      {
                          outdelegate(geresponse, ServerRequestErrorType.NoInternet);
                          return;
                      }
                      // One count per ID. Each per-event callback lowers it whether or not its
                      // fetch succeeded, and the callback that brings it to zero sends the success
                      // report. Example: IDs "a", "b", "c" with "b" failing give NewEventsReturned
                      // two events, reported after the last of the three callbacks.
                      int countDownLeft;
                      countDownLeft = response.IDS.Length;
                      foreach (string eventID in response.IDS)
                      {
                          // Debugger only collects the IDs for the log line after the loop.
                          Debugger += eventID + " , ";
                          DoGetGameEventMetaDesc(eventID,
                              new DEL_GetOneByOneEvent(inEventBase =>
                              {
                                  // A failed fetch (null) is counted but not added.
                                  if (inEventBase != null)
                                      geresponse.NewEventsReturned.Add(inEventBase);
                                  countDownLeft--;
                                  if (countDownLeft <= 0)
                                  {
                                      outdelegate(geresponse, ServerRequestErrorType.NoError_EverythingIsGreat);
                                      return;
                                  }
                              }));
                      }
                      // Logged once the requests have been issued; their replies may still be
                      // pending.
                      Console.WriteLine("DoGetEventsRequest SUCCED::" + Debugger);
                      // With an empty ID list the loop issues nothing and no countdown callback
                      // runs, so success with no events is reported here instead.
                      if (response.IDS.Length == 0)
                      {
                          outdelegate(geresponse, ServerRequestErrorType.NoError_EverythingIsGreat);
                      }
                  }),
                  true);
            // A false return means DoRequest did not take the request; this is reported as
            // NoInternet, apart from the reply callback.
            if (!submitted)
            {
                outdelegate(geresponse, ServerRequestErrorType.NoInternet);
            }
        }

        /// <summary>
        /// Receives the parsed event, or null when the event could not be fetched or parsed.
        /// </summary>
        public delegate void DEL_GetOneByOneEvent(EventBase response);
        /// <summary>
        /// Every path through the reply callback calls inCallback exactly once, which the countdown
        /// in the constructor depends on.
        /// </summary>
        public void DoGetGameEventMetaDesc(string inEventID, DEL_GetOneByOneEvent inCallback)
        {
            Spring.Comms.Response.Get_GameEventGetEventMetaFromEventID_Handler geteventmetas = new Spring.Comms.Response.Get_GameEventGetEventMetaFromEventID_Handler();
            Spring.DataBinding.Data.Get_GameEventGetEventMetaFromEventID getmeta = new Spring.DataBinding.Data.Get_GameEventGetEventMetaFromEventID();

            // The event ID is the only request field set.
            getmeta.ID = inEventID;
            SpringCommManager.Singleton.DoRequest<Spring.DataBinding.Data.Get_GameEventGetEventMetaFromEventID_Response,
                Spring.DataBinding.Data.Get_GameEventGetEventMetaFromEventID>(
                  getmeta,
                  new RequestProcessed(inResponse =>
                  {
                      Spring.DataBinding.Data.ErrorDataPacket packet = inResponse as Spring.DataBinding.Data.ErrorDataPacket;
                      if (packet != null)
                      {
                          Console.WriteLine("Get_gameeventmeta FAILED ERROR DATA PACKET");
                          inCallback(null);
                          return;
                      }

                      Spring.DataBinding.Data.Get_GameEventGetEventMetaFromEventID_Response response =
                          (Spring.DataBinding.Data.Get_GameEventGetEventMetaFromEventID_Response)inResponse;
                      // Same rule as in the constructor: only a null inResponse fails this test.
                      if (response != null)
                      {
                          EventBase eventbase = null;
                          if (response.SEME != null)
                          {
                              // Details of 30 strings or fewer are reported as null.
                              if (response.SEME.Length > 30)
                              {
                                  eventbase = EventBase.GetEventBaseFromStringArr(response.SEME);
                                  inCallback(eventbase);
                              }
                              else
                              {
                                  inCallback(null);
                              }
                          }
                          else
                          {
                              inCallback(null);
                              Console.WriteLine("THIS IS NULL!!!!!!!!!!!!!!!!:: NO EVENT META FOR THIS");
                          }

                          // Logged after inCallback has already run, for every non-null response.
                          Console.WriteLine("GameEvents_GetGameEventMeta::" + inResponse);
                      }
                      else
                      {
                          Console.WriteLine("GameEvents_GetGameEventMeta FAILED");
                          inCallback(null);
                      }
                  }),
                  true);
        }
    }
}
