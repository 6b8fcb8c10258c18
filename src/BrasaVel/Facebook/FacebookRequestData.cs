using System.Collections.Generic;

namespace BrasaVel.Facebook
{
    /// <summary>
    /// Facebook request data object that can contain:
    /// message, recipients and extra data.
    /// </summary>
    public class FacebookRequestData
    {
        /// <summary>
        /// The messag about request
        /// </summary>
        public string _message = "";
        /// <summary>
        /// The list of all recipients
        /// </summary>
        public string _name = null;
        /// <summary>
        /// The recipient's id - MUST  BE NULL FOR MULTI RECIPIENTS FACEBOOK REQUESTS
        /// </summary>
        public string _id = null;
        /// <summary>
        /// Dictionary that contains additional information about request.
        /// </summary>
        public Dictionary<string, string> _extraData;
        /// <summary>
        /// Initializes a new instance of the <see cref="OldSocial.Facebook.FacebookRequestData"/> class.
        /// </summary>
        /// <param name="extraData">Extra data.</param>
        public FacebookRequestData(Dictionary<string, string> extraData)
        {
            // Copies the dictionary so later changes by the caller do not alter the request; a
            // null extraData throws here.
            _extraData = new Dictionary<string, string>(extraData);
        }

        public FacebookRequestData(string message, Dictionary<string, string> extraData)
        {
            _extraData = new Dictionary<string, string>(extraData);
            _message = message;
        }

        /// <summary>
        /// Only this overload sets a recipient; the other overloads leave _id null, which is what
        /// multi-recipient requests require.
        /// </summary>
        public FacebookRequestData(string message, string recipientID, Dictionary<string, string> extraData)
        {
            _extraData = new Dictionary<string, string>(extraData);
            _message = message;
            _id = recipientID;
        }
    }
}
