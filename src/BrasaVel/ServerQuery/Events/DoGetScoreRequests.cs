/*
 * Constructing the object builds a Get_GameEventLeaderBoard request from a ScoreRequest and sends
 * it through SpringCommManager. The reply delegate turns LBE_Packet entries into ScoreEntry
 * objects, with prepends stripped from ids, and passes them to the callback. An error packet, a
 * null response, a null or empty entry list and a refused send all report NoInternet with a null
 * list.
 */
using Spring.Comms;
using Spring.Comms.Response;
using Spring.DataBinding;
using Spring.DataBinding.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using BrasaVel.Server;

namespace BrasaVel.ServerQuery.Events
{
    class DoGetScoreRequests
    {
        public DoGetScoreRequests(ScoreRequest scorerequests,DelGetScoreResult inCallback)
        {
			Spring.Comms.Response.Get_GameEventLeaderBoard_Handler response = new Spring.Comms.Response.Get_GameEventLeaderBoard_Handler();
			Get_GameEventLeaderBoard request = new Get_GameEventLeaderBoard ();
			request.EventID = scorerequests.LeaderBoardUID;
			if (!scorerequests.IsGettingByPixID) {
				request.ISCLAN = true;
			}

			// Two or more ids go in IDSTOGET, exactly one goes in ID, and none leaves ID null
			// until it is set to empty below.
			if (scorerequests.PixID_OrClan.Count > 1) {
				request.IDSTOGET = scorerequests.PixID_OrClan.ToArray ();
			} else if (scorerequests.PixID_OrClan.Count == 0) {
				request.ID = null;
			}else{
				request.ID = scorerequests.PixID_OrClan[0];
			}
				
			request.START = scorerequests.GetBelow;
			// START was just set to GetBelow, so the Max term is 0 and NOENT is GetAbove - 1, e.g.
			// GetAbove 5 gives 4 and GetAbove 0 gives -1.
			request.NOENT = (Math.Max(request.START-scorerequests.GetBelow,0))+(scorerequests.GetAbove-1);
			request.LTYPE = 0;
			// A forced rank is 1-based and START is 0-based, e.g. rank 10 gives START 9 and LTYPE
			// 2; the default -1 skips this.
			if (scorerequests.ForceGetThisRank>=1) {
				request.START = scorerequests.ForceGetThisRank-1;
				request.LTYPE = 2;
			}
			if (request.ID == null) {
				request.LTYPE = 2;
				// The serializer can't write a null string; LTYPE already tells there is no ID.
				request.ID = "";
			}
				
			bool inres = SpringCommManager.Singleton.DoRequest<Get_GameEventLeaderBoard_Response, Get_GameEventLeaderBoard>
				(request, delegate(object inResponse)
					{
						// The response arrives as object and may be an error packet, so that is
						// checked before the cast.
						ErrorDataPacket adp = inResponse as ErrorDataPacket;
						if (adp!=null)
						{						
							inCallback(null,ServerRequestErrorType.NoInternet);
						}else{

							// A plain cast: null passes through to the check below, and any other
							// type throws here.
							Get_GameEventLeaderBoard_Response or = (Get_GameEventLeaderBoard_Response)inResponse;
							if (or==null) {
								Console.WriteLine ("Set_GameEventSubmitEventRequest FAILED");
								inCallback (null,ServerRequestErrorType.NoInternet);
								return;
							}
							if (or.LBES==null) {
								Console.WriteLine ("Set_GameEventSubmitEventRequest FAILED");
								inCallback (null,ServerRequestErrorType.NoInternet);
								return;
							}
						
							// An empty list is reported as NoInternet, the same as a failed
							// request.
							if (or.LBES.Length>0) {
								List<ScoreEntry> returnedscores = new List<ScoreEntry> ();
								foreach (LBE_Packet pack in or.LBES)
								{
									string pixid = SocialTypes.StripPrepend (pack.ID);
									returnedscores.Add (new ScoreEntry () { PIX_ID = pixid, Rank = pack.Rank, Score = pack.Score, UserName = pack.Name });
								}
								inCallback (returnedscores,ServerRequestErrorType.NoError_EverythingIsGreat);
							}else{
								inCallback (null,ServerRequestErrorType.NoInternet);
							}
						}


					}
				,true);

			// False means the request was not sent, and the callback runs at once with NoInternet.
			if (!inres) {
				inCallback (null,ServerRequestErrorType.NoInternet);
			}
        }
    }
}
