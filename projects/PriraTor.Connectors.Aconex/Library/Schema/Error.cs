/*
 * Holds an error response: code, description, request id and the server time.
 */
#region

using System;
using System.Reflection;
using System.Xml.Serialization;

#endregion


namespace PriraTor.Connectors.Aconex.Library.Schema
{
    [Obfuscation(Exclude = true)]
    [XmlRoot("Error")]
    public class Error
    {
        [XmlElement("ErrorCode")]
        public string ErrorCode { get; set; }

        [XmlElement("ErrorDescription")]
        public string ErrorDescription { get; set; }

        [XmlElement("RequestID")]
        public string RequestId { get; set; }

        /// <summary>
        /// Bound as a non-nullable DateTime, so this element must use XML date-time format or
        /// deserialization fails.
        /// </summary>
        [XmlElement("SystemTime")]
        public DateTime SystemTime { get; set; }
    }
}
