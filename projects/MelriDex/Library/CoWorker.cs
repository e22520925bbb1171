/*
 * A user read from an element's UserID and UserName attributes; when UserID is missing, the int
 * cast throws.
 */
using System.Xml.Linq;

namespace PriraTor.Connectors.MelriDex.Library
{
    public class CoWorker
    {
        public CoWorker(XElement element)
        {
            UserId = (int)element.Attribute("UserID");
            UserName = (string)element.Attribute("UserName");
        }

        public int UserId { get; }

        public string UserName { get; }
    }
}
