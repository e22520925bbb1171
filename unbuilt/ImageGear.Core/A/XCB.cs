/*
 * User state for an asynchronous usage report. OnRequestCompleted handles it in the non-WCB branch
 * and raises E with only the success flag, so its metering id is not read there.
 */
namespace A
{
    internal sealed class XCB : YCB
    {
        private string meteringId;
        public XCB(GCB webClient, string requestUrl, int attempt, string meteringId)
            : base(webClient, requestUrl, attempt)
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
