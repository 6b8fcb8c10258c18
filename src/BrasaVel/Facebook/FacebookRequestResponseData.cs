/*
 * Holds one received Facebook request: sender name and ID, request ID, message and extra data. The
 * constructor copies the dictionary, so later caller changes don't show here; a null dictionary
 * throws.
 */
using System.Collections.Generic;

namespace BrasaVel.Facebook
{
    public class FacebookRequestResponseData
    {
        public string facebookName;
        public string facebookID;
        public string requestID;
        public string facebookMessage;
        public Dictionary<string,string> facebookExtraData;

        public FacebookRequestResponseData(string name, string id, string fbRequestID, string fbMessage, Dictionary<string,string> data)
        {
            facebookName = name;
            facebookID = id;
            requestID = fbRequestID;
            facebookMessage = fbMessage;
            facebookExtraData = new Dictionary<string, string>(data);
        }
    }
}
