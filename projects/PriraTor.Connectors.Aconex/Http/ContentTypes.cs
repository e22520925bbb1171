/*
 * Media-type strings used as the client's Accept and Content-Type values; XML is the default for
 * both.
 */
namespace PriraTor.Connectors.Aconex.Http
{
    internal class ContentTypes
    {
        public const string Any  = "*/*";
        public const string Json = "application/json";
        public const string Xml  = "application/xml";
        public const string Html = "text/html";
    }
}
