namespace PriraTor.Connectors.VelviNix.Ecm.Library.CMIS
{
    /// <summary>
    /// What a CMIS session was opened on: the AtomPub service URL, below which the content-append URL lies.
    /// </summary>
    internal class SessionInfo
    {
        public SessionInfo(string api_base_url)
        {
            ApiBaseUrl = api_base_url.TrimEnd('/');
        }

        public string ApiBaseUrl { get; }
    }
}
