/*
 * Reads a group's id and name, and its owning domain's id and name, from XML node attributes into
 * read-only properties; FlowStartProperties_Class uses GroupID when listing groups.
 */
using System;
using System.Xml;

namespace DorsaRix.Interfaces
{
    public class Group_Class
    {
        public Group_Class(XmlNode node)
        {
            // Int32.Parse throws FormatException on non-numeric ids; a missing attribute throws
            // NullReferenceException.
            _groupId = Int32.Parse(node.Attributes["GroupID"].Value);
            _domainId = Int32.Parse(node.Attributes["DomainID"].Value);
            _groupName = node.Attributes["GroupName"].Value;
            _domainName = node.Attributes["DomainName"].Value;
        }

        public int GroupID => _groupId;

        public int DomainID => _domainId;

        public string GroupName => _groupName;

        public string DomainName => _domainName;

        #region Private Properties
        private int _groupId;
        private int _domainId;
        private string _groupName;
        private string _domainName;
        #endregion
    }
}
