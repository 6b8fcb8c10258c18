using System.Net;

namespace PixelDice.Leaderboards {
    /// <summary>
    /// Holds the web request and its response for one request.
    /// </summary>
    public class RequestState {
        // This class stores the State of the request.
        public System.Net.WebRequest request;
        public System.Net.WebResponse response;
        public RequestState() {
            request = null;
        }
    }
}
