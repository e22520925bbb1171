/*
 * Holds the acknowledgement status strings named in the Acknowledgement.Status comment; All
 * returns them as a fresh array on every read.
 */
using System.Collections.Generic;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Gift.Models
{
    internal static class AcknowledgementStatus
    {
        public const string ACKNOWLEDGED = "ACKNOWLEDGED";
        /// <summary>
        /// Wire value drops the underscore.
        /// </summary>
        public const string NEEDS_ACKNOWLEDGEMENT = "NEEDSACKNOWLEDGEMENT";
        public const string DO_NOT_ACKNOWLEDGE = "DONOTACKNOWLEDGE";

        public static IEnumerable<string> All { get { return new[] { ACKNOWLEDGED, NEEDS_ACKNOWLEDGEMENT, DO_NOT_ACKNOWLEDGE }; } }
    }
}
