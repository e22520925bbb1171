/*
 * User state for an asynchronous license request. OnRequestCompleted tests for this type to raise
 * D, and it compares the stored metering id against the response.
 */
namespace A
{
    internal sealed class WCB : YCB
    {
        private string meteringId;
        public WCB(GCB webClient, string requestUrl, int attempt, string meteringId) : base(webClient, requestUrl, attempt)
        {
            MeteringId = meteringId;
        }
        public string MeteringId
        {
            get
            {
                return this.meteringId;
            }
            private set
            {
                this.meteringId = value;
            }
        }
    }
}
