/*
 * Base user state that travels with an asynchronous request and comes back in the completion
 * arguments. OnRequestCompleted uses it to recover the client, URL and attempt. All three are
 * fixed at construction, and VCB always passes 1 as the attempt, independent of the counter inside
 * the URL.
 */
namespace A
{
    internal class YCB
    {
        private GCB webClient;
        private string requestUrl;
        private int attempt;
        public YCB(GCB webClient, string requestUrl, int attempt)
        {
            WebClient = webClient;
            RequestUrl = requestUrl;
            Attempt = attempt;
        }
        public GCB WebClient
        {
            get
            {
                return webClient;
            }
            private set
            {
                webClient = value;
            }
        }
        public string RequestUrl
        {
            get
            {
                return requestUrl;
            }
            private set
            {
                requestUrl = value;
            }
        }
        public int Attempt
        {
            get
            {
                return attempt;
            }
            private set
            {
                attempt = value;
            }
        }
    }
}
