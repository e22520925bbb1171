using System.Reflection;

namespace PriraTor.Connectors.RaisersEdge.Library.Types
{
    /// <summary>
    /// Hold target tribute information
    /// </summary>
    [Obfuscation(Exclude = true)]
    internal class Tribute
    {
        /// <summary>
        /// Acknowledge and TributeType are held as plain strings.
        /// </summary>
        public string Acknowledge { get; set; }

        /// <summary>
        /// Record number of Tribute Constituent
        /// </summary>
        public int TributeId { get; set; }

        public string TributeType { get; set; }

    }
}
