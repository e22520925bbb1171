/*
 * Media-type strings assigned to the clients' Accept and ContentType values.
 */
namespace PriraTor.Connectors.Aconex.Http
{
   internal class ContentTypes
   {
      public const string Any = "*/*";
      public const string Json = "application/json";
      public const string Xml = "application/xml";
      public const string Html = "text/html";
   }
}
