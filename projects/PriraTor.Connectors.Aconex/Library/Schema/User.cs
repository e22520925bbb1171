/*
 * Maps a user element down to just its id.
 */
#region

using System.Reflection;
using System.Xml.Serialization;

#endregion

namespace PriraTor.Connectors.Aconex.Library.Schema
{
    [Obfuscation(Exclude = true)]
    [XmlRoot("User")]
    public class User
    {
        [XmlElement("UserId")]
        public string UserId { get; set; }
    }
}
