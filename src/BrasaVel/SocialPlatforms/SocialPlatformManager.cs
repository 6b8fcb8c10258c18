using System;
using System.Collections.Generic;
using System.Linq;
using Spring.Comms;
using BrasaVel.User.Cheevs;

namespace BrasaVel.SocialPlatforms
{
    /// <summary>
    /// This class is responsible for grabbing data from social accounts
    /// </summary>
    public class SocialPlatformManager
    {
        // Delegates that other classes can call
        public delegate void Del_GotListOfPlayersFromSocialPlatform(List<SocialPair> SocialPairsReturnedFromPlatform, ServerCommunicationErrorType errortype);
        /// <summary>
        /// This is static, so only one platform request can be in flight across all instances.
        /// DoRequest does nothing while it is set.
        /// </summary>
        public static bool IsGettingPlatformFriends;

        public List<SocialPair> SocialPairsReturnedFromPlatform = new List<SocialPair>();

        //using reference to our sm so we dont have to call all the way through every time
        private SocialManagerMain refOfParentSocialManager;

        private List<SocialType> SocialTypesRequested = new List<SocialType>();

        public static ServerCommunicationErrorType LastErrorstatussReturned;

        /// <summary>
        /// The caller's platformsToGet list is changed in place: entries already queued are removed
        /// from it. Only the first queued platform is requested here, and each callback then starts
        /// the next one.
        /// </summary>
        public void GetFriendsFromSocialPlatform(List<SocialType> platformsToGet, SocialManagerMain socialManager, out bool RequestStartedSUccessfully)
        {
            refOfParentSocialManager = socialManager;

            //This is responsible for removing any request types that we are ALREADY GOING TO GET
            for (int j = platformsToGet.Count - 1; j > -1; j--)//need to do downwards so that these leave the list correctly
            {
                for (int s = 0; s < SocialTypesRequested.Count; s++)
                {
                    if (platformsToGet[j] == SocialTypesRequested[s])
                    {
                        platformsToGet.RemoveAt(j);
                        break;
                    }
                }
            }

            // now we have the RIGHT list of things to call for - so need to just move this acrosss to our saved list to call to 
            for (int i = 0; i < platformsToGet.Count; i++)
            {
                SocialTypesRequested.Add(platformsToGet[i]);
            }

            RequestStartedSUccessfully = false;
            // When a fetch is already running, the new types only join the queue, and
            // RequestStartedSUccessfully stays false.
            if (!IsGettingPlatformFriends)
            {
                if (SocialTypesRequested.Count > 0)
                {
                    RequestStartedSUccessfully = true;
                    SocialType temp = SocialTypesRequested[0];
                    SocialTypesRequested.RemoveAt(0);
                    DoRequest(temp, refOfParentSocialManager);
                }
                else
                {
                    // This is reached when every requested type was already queued or the list
                    // passed in was empty.
                    throw new Exception("OH - that is unexpected - you are rquesting a social type, but you didnt get back any socials to check - this is a recursive fuction - so dont trust this shit");
                }
            }
        }

        /// <summary>
        /// StillWaiting is true while a platform fetch is active. In that case the live list is
        /// returned and not reset.
        /// </summary>
        public List<SocialPair> GetAllFreindsFromRequestedPltforms(out bool StillWaiting, bool ConsumeListOnceReturned = true)
        {
            if (IsGettingPlatformFriends)
            {
                StillWaiting = true;
            }
            else
            {
                StillWaiting = false;
                List<SocialPair> temp = SocialPairsReturnedFromPlatform;
                // When the list is consumed, the caller gets the old list object and later results
                // go into a new one.
                if (ConsumeListOnceReturned)
                {
                    SocialPairsReturnedFromPlatform = new List<SocialPair>();
                }
                return temp;
            }
            return SocialPairsReturnedFromPlatform;
        }

        private void DoRequest(SocialType socialtypeToGet, SocialManagerMain socialManager)
        {
            //this is because i dont want to return the request for get the friends - this is because not all platforms will have them!
            // This is really the proper way to handle it - that we call for all our social types and we get back as many as we need:: some times none!!!

            if (!IsGettingPlatformFriends)
            {
                IsGettingPlatformFriends = true;
                // The error is reset per platform, so after a chain of requests it only shows the
                // last platform that failed.
                LastErrorstatussReturned = ServerCommunicationErrorType.None;
                // Any SocialType not listed here starts no request, yet IsGettingPlatformFriends
                // stays true and no callback arrives to clear it.
                switch (socialtypeToGet)
                {
                    case SocialType.FACEBOOK:
                        SocialManagerMain.facebookmanager.GetFriendsFromSocialPlatform(new Del_GotListOfPlayersFromSocialPlatform(GotListOfPlayersFromSocialPlatform));
                        break;
                    case SocialType.GAME_CENTER:
                        SocialManagerMain.iOS_gamecentermanager.GetFriends(new Del_GotListOfPlayersFromSocialPlatform(GotListOfPlayersFromSocialPlatform));
                        break;
                    case SocialType.PLAY_SERVICES:
                        SocialManagerMain.playservicesmanager.GetFriends(new Del_GotListOfPlayersFromSocialPlatform(GotListOfPlayersFromSocialPlatform));
                        break;
                }
            }
        }

        public void GotListOfPlayersFromSocialPlatform(List<SocialPair> _SocialPairsReturnedFromPlatform, ServerCommunicationErrorType error)
        {
            // The flag is cleared before the next queued platform is started, because DoRequest
            // would skip the request otherwise.
            IsGettingPlatformFriends = false;
            if (error == ServerCommunicationErrorType.SUCCESS)
            {
                for (int i = 0; i < _SocialPairsReturnedFromPlatform.Count; i++)
                {
                    bool UIDisDifferent = true;

                    // An entry counts as a duplicate only when both its social type and its UID
                    // match. The same UID on a different platform is kept.
                    for (int j = 0; j < SocialPairsReturnedFromPlatform.Count; j++)
                    {
                        if (_SocialPairsReturnedFromPlatform[i].GetThisSocialtype() == SocialPairsReturnedFromPlatform[j].GetThisSocialtype())
                        {
                            if (_SocialPairsReturnedFromPlatform[i].UID == SocialPairsReturnedFromPlatform[j].UID)
                            {
                                UIDisDifferent = false;
                            }
                        }
                    }

                    if (UIDisDifferent)//the uid name is not in the list - we can safly add it
                    {
                        // A new SocialPair is stored with an empty fourth argument instead of the
                        // platform's own object.
                        SocialPairsReturnedFromPlatform.Add(new SocialPair( _SocialPairsReturnedFromPlatform[i].GetThisSocialtype(), _SocialPairsReturnedFromPlatform[i].UID, _SocialPairsReturnedFromPlatform[i].GetDisplayName(), ""));
                    }
                }
            }
            else
            {
                LastErrorstatussReturned = error;
            }

            // we need to recursively call other social platforms here - we may have them; we may not; but this is the best way to chack

            if (SocialTypesRequested.Count > 0)
            {
                SocialType next = SocialTypesRequested[0];
                SocialTypesRequested.RemoveAt(0);
                DoRequest(next, refOfParentSocialManager);
            }
        }
    }
}
