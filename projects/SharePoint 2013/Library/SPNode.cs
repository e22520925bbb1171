/*
 * Plain mutable holder for one browsable SharePoint item: its id, name, URL, server-relative URL
 * and node type. Create sets only the name, URL and type, leaving ID and ServerRelativeUrl null
 * until a caller assigns them.
 */
using System;
using System.ComponentModel;

namespace PriraTor.Connectors.SharePoint2013.Library
{
    public class SPNode
    {
        private string _id;
        private string _name;
        private string _url;
        private SPNodeType _type;
        private string _serverRelativeUrl;

        /// <summary>
        /// Browsable(false) keeps ID and Type out of property-grid style editors; Name,
        /// ServerRelativeUrl and URL stay visible.
        /// </summary>
        [Browsable(false)]
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }

        [Browsable(false)]
        public SPNodeType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value;}
        }

        public string ServerRelativeUrl
        {
            get { return _serverRelativeUrl; }
            set { _serverRelativeUrl = value; }
        }


        public string URL
        {
            get { return _url; }
            set { _url = value; }
        }

        public override string ToString()
        {
            // Returns Name, so a node made without a name shows as null.
            return this.Name;
        }

        #region Factories

        public static SPNode Create(string name, string url, SPNodeType type)
        {
            return new SPNode()
            {
                Name = name,
                URL = url,
                Type = type
            };
        }

        #endregion  // Factories
    }
}
