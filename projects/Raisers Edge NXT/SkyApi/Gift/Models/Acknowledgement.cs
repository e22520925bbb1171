using Newtonsoft.Json;
using System;

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Gift.Models
{
    /// <summary>
    /// Describes the acknowledgement status of a gift.
    /// </summary>
    public class Acknowledgement
    {
        /// <summary>
        /// The acknowledgement status. Valid constants: AcknowledgementStatus.ACKNOWLEDGED, AcknowledgementStatus.NEEDS_ACKNOWLEDGEMENT, AcknowledgementStatus.DO_NOT_ACKNOWLEDGE.
        /// </summary>
        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        /// <summary>
        /// The acknowledgement letter.
        /// </summary>
        [JsonProperty(PropertyName = "letter")]
        public string Letter { get; set; }

        /// <summary>
        /// The acknowledgement date.
        /// </summary>
        [JsonProperty(PropertyName = "date")]
        public DateTime? Date { get; set; }
    }
}
