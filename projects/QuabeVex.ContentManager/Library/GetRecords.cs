using System.Collections.Generic;

namespace PriraTor.Connectors.QuabeVex.ContentManager.Library
{
    /// <summary>
    /// A fetch of one record by Uri, with the properties to return.
    /// </summary>
    internal class GetRecords
    {
        public long Uri { get; set; }

        /// <summary>
        /// The Service API has no such option; the fetch is made without it.
        /// </summary>
        public bool EnforceMainFileAccess { get; set; }

        public IEnumerable<string> Properties { get; set; }
    }
}
