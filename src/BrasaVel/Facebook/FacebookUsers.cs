/*
 * Holds a user's name and id, which Json.NET fills through the marked parameterless constructor.
 */
using Newtonsoft.Json;
using Android.Runtime;


namespace BrasaVel.Facebook
{
    [Preserve(AllMembers=true)]
    public class FacebookUsers
    {
        public string name;
        public string id;
        
        [JsonConstructor]
        public FacebookUsers()
        {
            
        }
    }
    
    
}
