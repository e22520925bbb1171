using System.Xml.Linq;

namespace PriraTor.Connectors.MelriDex.Library
{
    /// <summary>
    /// A user group of a library.
    /// </summary>
    public class Group
    {
        public Group(XElement element)
        {
            GroupId = (int)element.Attribute("GroupID");
            GroupName = (string)element.Attribute("GroupName");
        }

        public int GroupId { get; }

        public string GroupName { get; }
    }
}
