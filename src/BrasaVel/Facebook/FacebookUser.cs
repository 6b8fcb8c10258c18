//See https://developers.facebook.com/docs/graph-api/reference/user/ for attributes

namespace BrasaVel.Facebook
{
    /// <summary>
    /// Represents a Facebook User
    /// </summary>
    /// <remarks> Different apps are allowed different permissions to user permissions. It is possible, though unlikely
    ///  that some fields could be empty. see https://developers.facebook.com/docs/reference/ios/current/class/FBGraphUser/
    ///  for a list of visible fields on iOS.
    /// </remarks>
    /// <example>
    /// For JSON, the keys to check would be Facebookdata.accessToken, Facebookdata.id, Facebookdata.email, Facebookdata.userName,
    /// Facebookdata.firstName, Facebookdata.middleName, Facebookdata.lastName, Facebookdata.name
    /// </example>
    public class FacebookUser
    {
        public string accessToken;
        public string id;
        public string email;
        public string userName;
        public string firstName;
        public string middleName;
        public string lastName;
        public string name;

        /// <summary>
        /// Every field starts as an empty string rather than null, so callers can read them without
        /// null checks.
        /// </summary>
        public FacebookUser()
        {
            accessToken = "";
            id = "";
            email = "";
            userName = "";
            firstName = "";
            middleName = "";
            lastName = "";
            name = "";
        }

        public FacebookUser(string _accessToken, string _id, string _email, string _userName, string _firstName, string _middleName, string _lastName, string _name)
        {
            accessToken = _accessToken;
            id = _id;
            email = _email;
            userName = _userName;
            firstName = _firstName;
            middleName = _middleName;
            lastName = _lastName;
            name = _name;
        }
    }

}
