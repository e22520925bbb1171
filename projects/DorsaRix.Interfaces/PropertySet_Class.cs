/*
 * Reads a property set definition from XML. The set's own flags come from attributes of the given
 * node, and its field definitions come from the children of its second child node. Both classes
 * expose read-only data, except PropertySetField_Class.Value, which starts as an empty string and
 * can be set afterwards.
 */
using System.Xml;

namespace DorsaRix.Interfaces
{
    /// <summary>
    /// Summary description for PropertySet_Class. This class defines a property set.
    /// </summary>
    public class PropertySet_Class
    {
        #region State Variables
        private string _name;
        private string _caption;
        private bool _appliesToDocuments;
        private bool _appliesToFolders;
        private bool _appliesToUsers;
        private bool _systemUseOnly;
        private PropertySetField_Class[] _fields;
        #endregion

        #region Public Properties
        public string Name => _name;

        public string Caption => _caption;

        public bool AppliesToDocuments => _appliesToDocuments;

        public bool AppliesToFolders => _appliesToFolders;

        public bool AppliesToUsers => _appliesToUsers;

        public bool SystemUseOnly => _systemUseOnly;

        public PropertySetField_Class[] Fields => _fields;

        #endregion

        #region Constructors
        /// <summary>
        /// Each attribute is required: a missing one throws NullReferenceException, and a flag
        /// other than True or False throws FormatException.
        /// </summary>
        public PropertySet_Class(XmlNode node)
        {
            _name = node.Attributes["Name"].Value;
            _caption = node.Attributes["Caption"].Value;
            _appliesToDocuments = bool.Parse(node.Attributes["AppliesToDocuments"].Value);
            _appliesToFolders = bool.Parse(node.Attributes["AppliesToFolders"].Value);
            _appliesToUsers = bool.Parse(node.Attributes["AppliesToUsers"].Value);
            _systemUseOnly = bool.Parse(node.Attributes["SystemUseOnly"].Value);

            //-- Construct an array of field objects
            var xml_fields = node.ChildNodes[1];
            // ChildNodes[1] is the second child, so the first is skipped. XmlNodeList returns null
            // past its end, so a node with fewer than two children leaves Fields null rather than
            // empty.
            if (xml_fields != null)
            {
                var field_count = xml_fields.ChildNodes.Count;
                _fields = new PropertySetField_Class[field_count];
                for (var count = 0; count < _fields.Length; count++)
                {
                    // Every child of that node is read as a field, so a text or comment node there
                    // throws NullReferenceException, because such nodes have no attributes. For a
                    // second child holding three field elements, Fields has length 3, in document
                    // order.
                    var property_set_field = xml_fields.ChildNodes[count];
                    _fields[count] = new PropertySetField_Class(property_set_field);
                }
            }
        }
        #endregion
    }

    //----------------------------------------------------

    /// <summary>
    /// Summary description for PropertySetField_Class.
    /// </summary>
    public class PropertySetField_Class
    {
        #region State Variables
        private string _fieldName;
        private string _caption;
        private string _dataType;
        private string _controlType;
        private int _dataLength;
        private int _controlSize;
        private int _controlOrder;
        private bool _required;
        private string _value;
        #endregion

        #region Public Properties
        /// <summary>
        /// The only settable member, left for callers to fill in after the definition is read.
        /// </summary>
        public string Value
        {
            get => _value;
            set => _value = value;
        }

        public string FieldName => _fieldName;

        public string Caption => _caption;

        public string DataType => _dataType;

        public string ControlType => _controlType;

        public int ControlOrder => _controlOrder;

        public int ControlSize => _controlSize;

        public int DataLength => _dataLength;

        public bool Required => _required;

        #endregion

        #region Constructors
        public PropertySetField_Class(XmlNode node)
        {
            _fieldName = node.Attributes["FieldName"].Value;
            _caption = node.Attributes["Caption"].Value;
            _dataType = node.Attributes["DataType"].Value;
            // DataLength, ControlSize and ControlOrder go through int.Parse and throw
            // FormatException on non-numeric text.
            _dataLength = int.Parse(node.Attributes["DataLength"].Value);
            _required = bool.Parse(node.Attributes["Required"].Value);
            _controlSize = int.Parse(node.Attributes["ControlSize"].Value);
            _controlOrder = int.Parse(node.Attributes["ControlOrder"].Value);
            _controlType = node.Attributes["ControlType"].Value;
            _value = "";
        }
        #endregion
    }
}
