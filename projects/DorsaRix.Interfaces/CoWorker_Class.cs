/*
 * Reads one user record from the attributes of an XML node into read-only properties. Every
 * attribute is required: a missing one makes the indexer yield null, so the .Value access throws
 * NullReferenceException. Text that Boolean.Parse or Int32.Parse cannot read throws
 * FormatException.
 */
using System;
using System.Xml;

namespace DorsaRix.Interfaces
{
    public class CoWorker_Class
    {
        public CoWorker_Class(XmlNode node)
        {
            _exists = Boolean.Parse(node.Attributes["exists"].Value);
            _userId = Int32.Parse(node.Attributes["UserID"].Value);
            _domain = node.Attributes["Domain"].Value;
            _username = node.Attributes["UserName"].Value;
            _firstname = node.Attributes["FirstName"].Value;
            _lastname = node.Attributes["LastName"].Value;
            _email = node.Attributes["Email"].Value;
            // Boolean.Parse accepts only "True" or "False" in any letter case, with surrounding
            // white space allowed, so a value such as "1" fails.
            _readOnlyUser = Boolean.Parse(node.Attributes["ReadOnlyUser"].Value);
            _enabled = Boolean.Parse(node.Attributes["Enabled"].Value);
        }

        public bool Exists => _exists;

        public int UserID => _userId;

        public string Domain => _domain;

        public string Username => _username;

        public string Firstname => _firstname;

        public string Lastname => _lastname;

        public string Email => _email;

        public bool ReadOnlyUser => _readOnlyUser;

        public bool Enabled => _enabled;

        #region Private Properties
        private bool _exists;
        private int _userId;
        private string _domain;
        private string _username;
        private string _firstname;
        private string _lastname;
        private string _email;
        private bool _readOnlyUser;
        private bool _enabled;
        #endregion
    }
}
