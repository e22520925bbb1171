/*
 * Turns one SharePoint field definition in XML into a read-only column description, then converts
 * values between the form SharePoint stores and arrays of ids and names. The constructor fills
 * every property in one pass over the attributes, the Customization properties, the CHOICES
 * children and the Default child. After construction nothing changes the object. The type-test
 * properties, PluginType, UnpackValue, PackValue and PackDisplayValue all switch on the raw Type
 * attribute. Name and DisplayName are worked out on each read from RawName and the display name,
 * using SPHelper.DecodeColumnName.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.SharePoint2013.Library
{
    /// <summary>
    /// This class represents an SharePoint column in the list.
    /// </summary>
    public class SPColumn
    {
        /// <summary>
        /// Raw Type attribute, null when the attribute is absent; every switch below then takes its
        /// default branch, so PluginType gives Text and UnpackValue returns false.
        /// </summary>
        private string type;
        /// <summary>
        /// When empty or absent, DisplayName falls back to the decoded Name.
        /// </summary>
        private string displayName;
        /// <summary>
        /// Only one of the two sources IsHidden reads; the other is the Group value.
        /// </summary>
        private bool hidden;

        /// <summary>
        /// SharePoint column types
        /// </summary>
        public const string SP_TEXT_TYPE = "Text";
        public const string SP_MULTILINE_TYPE = "Note";
        public const string SP_USER_TYPE = "User";
        public const string SP_MULTIUSER_TYPE = "UserMulti";
        public const string SP_NUMBER_TYPE = "Number";
        public const string SP_CURRENCY_TYPE = "Currency";
        public const string SP_DATETIME_TYPE = "DateTime";
        public const string SP_CHOICE_TYPE = "Choice";
        public const string SP_MULTICHOICE_TYPE = "MultiChoice";
        public const string SP_LOOKUP_TYPE = "Lookup";
        public const string SP_MULTILOOKUP_TYPE = "LookupMulti";
        public const string SP_BOOLEAN_TYPE = "Boolean";
        public const string SP_DATEFORMAT_DATEONLY = "DateOnly";
        public const string SP_DATEFORMAT_DATETIME = "DateTime";
        public const string SP_BUSINESS_DATA = "BusinessData";
        public const string SP_TAXONOMY_TYPE = "TaxonomyFieldType";
        public const string SP_TAXONOMYMULTI_TYPE = "TaxonomyFieldTypeMulti";
        public const string SP_COMPUTED_TYPE = "Computed"; //Column is marked as readonly
        public const string SP_CALCULATED_TYPE = "Calculated"; //Column is marked as readonly
        public const string SP_WORKFLOWSTATUS_TYPE = "WorkflowStatus"; //Unsupported column type

        /// <summary>
        /// Splits stored multi-part values; a lookup stored as "5;#Title" holds id 5 and name
        /// Title.
        /// </summary>
        public const string VALUE_SEPARATOR = ";#";


        /// <summary>
        /// Create an SPColumn object from a fragment of XML
        /// </summary>
        /// <param name="column">The XML fragment</param>
        /// <param name="logger">PriraTor logger</param>
        public SPColumn(XElement column, IContextBase logger)
        {
            // Child elements are looked up in the element's own default namespace, so
            // Customization, CHOICES and Default only match when they share that namespace.
            string NAMESPACE = column.GetDefaultNamespace().NamespaceName;
            XName name = null;

            var column_xml = column.ToString(SaveOptions.DisableFormatting);
            // Logs each column's XML unformatted at Information level, once per constructed
            // column.
            logger.LogDebugMessage(LogLevel.Information, "XElement={0}", column_xml);


            // Attributes are matched by local name and case-sensitively, so "type" is ignored;
            // unlisted attributes are skipped.
            foreach (var att in column.Attributes())
            {
                switch (att.Name.LocalName)
                {
                    case "Type":
                        type = att.Value;
                        break;

                    case "Name":
                        RawName = att.Value;
                        break;

                    case "StaticName":
                        StaticName = att.Value;
                        break;

                    case "Description":
                        Description = att.Value;
                        break;

                    case "DisplayName":
                        displayName = att.Value;
                        break;

                    case "Group":
                        Group = att.Value;
                        break;

                    case "Hidden":
                        // True only for "true" in any letter case; "1", "yes" or an empty value
                        // leave the column not hidden by this flag.
                        hidden = att.Value.ToUpper() == "TRUE";
                        break;

                    case "Format":
                        DateFormat = att.Value;
                        break;

                    case "ID":
                        // Guid.Parse throws on a malformed ID and the constructor fails; with no
                        // ID attribute, ID stays Guid.Empty.
                        ID = Guid.Parse(att.Value);
                        break;

                    case "Required":
                        Required = att.Value.ToUpper() == "TRUE";
                        break;

                    case "MaxLength":
                        // int.Parse throws on a non-integer value; with no attribute, MaxLength
                        // stays 0.
                        MaxLength = int.Parse(att.Value);
                        break;

                    case "List":
                        // Kept as the raw attribute text and not parsed as a Guid, unlike ID.
                        LookupListID = att.Value;
                        break;

                    case "ShowField":
                        LookupFieldName = att.Value;
                        break;

                    default:
                        break;
                }
            }

            // check for a custom metadata column
            name = XName.Get("Customization", NAMESPACE);
            XElement customizations_element = column.Element(name);
            if (customizations_element != null)
            {
                name = XName.Get("ArrayOfProperty", NAMESPACE);
                // Each child of ArrayOfProperty is expected to carry Name and Value child elements
                // in the same namespace.
                foreach (XElement e in customizations_element.Element(name).Elements())
                {
                    name = XName.Get("Name", NAMESPACE);
                    XElement name_element = e.Element(name);
                    name = XName.Get("Value", NAMESPACE);
                    XElement value_element = e.Element(name);
                    // A property that lacks either Name or Value is skipped silently.
                    if ((name_element != null) && (value_element != null))
                    {
                        // Property names match in any letter case, but each recognised value must
                        // parse as a Guid or the constructor throws; unset ones stay Guid.Empty.
                        switch (name_element.Value.ToUpper())
                        {
                            case "SSPID":
                                SspId = Guid.Parse(value_element.Value);
                                break;
                            case "TERMSETID":
                                TermSetId = Guid.Parse(value_element.Value);
                                break;
                            case "TEXTFIELD":
                                TextField = Guid.Parse(value_element.Value);
                                break;
                            default:
                                // don't need this property
                                break;
                        }
                    }
                }
            }

            // Choices is never null: it is empty without a CHOICES element, and otherwise keeps
            // each child's text in document order, duplicates included.
            Choices = new List<string>();
            name = XName.Get("CHOICES", NAMESPACE);
            XElement choices_element = column.Element(name);
            if (choices_element != null)
            {
                foreach (XElement e in choices_element.Elements())
                {
                    Choices.Add(e.Value);
                }
            }

            name = XName.Get("Default", NAMESPACE);
            XElement default_element = column.Element(name);
            // An absent Default element and an empty one both give "", so HasDefaultValue is false
            // in either case.
            DefaultValue = (default_element != null) ? default_element.Value : "";
        }

        public string Name
        {
            // Decodes XML name escapes, so a raw name "My_x0020_Col" reads as "My Col"; a missing
            // or empty raw name gives null, not "".
            get { return ((string.IsNullOrEmpty(RawName)) ? null : SPHelper.DecodeColumnName(RawName)); }
        }

        public string RawName { get; private set; }

        public string DisplayName
        {
            // Falls back to Name, so it can also be null when both names are missing.
            get { return ((string.IsNullOrEmpty(displayName)) ? Name : displayName); }
        }

        public Guid SspId { get; private set; }

        public Guid TermSetId { get; private set; }

        public Guid TextField { get; private set; }

        public string StaticName { get; private set; }

        public string Description { get; private set; }

        public string Group { get; private set; }

        /// <summary>
        /// The Group test is exact and case-sensitive; either it or the Hidden attribute alone
        /// hides the column.
        /// </summary>
        public bool IsHidden { get { return (Group == "_Hidden" || hidden); } }

        public Guid ID { get; private set; }

        public string DateFormat { get; private set; }

        public string SharePointType
        {
            get { return type; }
        }

        /// <summary>
        /// Determine if the column's datatype is not supported by this plugin based upon the garantueed read-only state of the type.
        /// This is used when needing to determine if a passed column type is tolerable to count as a sort column.
        /// </summary>
        public bool IsUnsupportedType
        {
            // True only for Computed, Calculated and WorkflowStatus; every other type, and a null
            // type, gives false.
            get
            {
                bool _local = false;

                switch (type)
                {
                    case SP_COMPUTED_TYPE:
                        _local = true;
                        break;
                    case SP_CALCULATED_TYPE:
                        _local = true;
                        break;
                    case SP_WORKFLOWSTATUS_TYPE:
                        _local = true;
                        break;
                }

                return _local;
            }
        }

        public bool IsSelectionType
        {
            // True for single and multi Choice, User, Lookup and taxonomy types and for
            // BusinessData; Text, Number, DateTime and Boolean give false.
            get
            {
                bool _local = false;

                switch (type)
                {
                    case SP_CHOICE_TYPE: 
                        _local = true;
                        break;
                    case SP_USER_TYPE:
                        _local = true;
                        break;
                    case SP_MULTIUSER_TYPE:
                        _local = true;
                        break;
                    case SP_MULTICHOICE_TYPE:
                        _local = true;
                        break;
                    case SP_LOOKUP_TYPE:
                        _local = true;
                        break;
                    case SP_MULTILOOKUP_TYPE:
                        _local = true;
                        break;
                    case SP_BUSINESS_DATA:
                        _local = true;
                        break;
                    case SP_TAXONOMY_TYPE:
                        _local = true;
                        break;
                    case SP_TAXONOMYMULTI_TYPE:
                        _local = true;
                        break;
                }

                return _local;
            }
        }

        public bool IsMultiValueType
        {
            // Only MultiChoice, LookupMulti and UserMulti count here, so a TaxonomyFieldTypeMulti
            // column is treated as single-valued by PackDisplayValue.
            get
            {
                bool _local = false;
                switch (type)
                {
                    case SP_MULTICHOICE_TYPE:
                        _local = true;
                        break;
                    case SP_MULTILOOKUP_TYPE:
                        _local = true;
                        break;
                    case SP_MULTIUSER_TYPE:
                        _local = true;
                        break;
                }
                return _local;
            }
        }

        public bool Required { get; private set; }

        public int MaxLength { get; private set; }

        public string LookupListID { get; private set; }

        public string LookupFieldName { get; private set; }

        /// <summary>
        /// List of valid values for a choice column
        /// </summary>
        public List<string> Choices { get; private set; }

        public bool HasDefaultValue { get { return !(string.IsNullOrEmpty(DefaultValue)); } }

        public string DefaultValue { get; private set; }

        // Map the SharePoint data types to the PriraTor data types
        public string PluginType
        {
            // Returns the same strings as the SPHelper type constants. User maps to Lookup and
            // UserMulti to LookupMulti. Any type not listed, Computed included, falls through to
            // Text.
            get
            {
                switch (type)
                {
                    case "Text":
                        return SP_TEXT_TYPE;

                    case SP_USER_TYPE:
                        return SP_LOOKUP_TYPE;

                    case SP_MULTIUSER_TYPE:
                        return SP_MULTILOOKUP_TYPE;

                    case SP_MULTILINE_TYPE:
                        return "Multi-line Text";

                    case SP_NUMBER_TYPE:
                        return SP_NUMBER_TYPE;

                    case SP_CURRENCY_TYPE:
                        return SP_CURRENCY_TYPE;

                    case SP_DATETIME_TYPE:
                        // Only Format "DateOnly" gives "Date"; "DateTime", any other format or no
                        // Format attribute gives "Date & Time".
                        return ((DateFormat == SP_DATEFORMAT_DATEONLY) ? "Date" : "Date & Time");

                    case SP_CHOICE_TYPE:
                        return SP_CHOICE_TYPE;

                    case SP_MULTICHOICE_TYPE:
                        return SP_MULTICHOICE_TYPE;

                    case SP_LOOKUP_TYPE:
                        return SP_LOOKUP_TYPE;

                    case SP_MULTILOOKUP_TYPE:
                        return SP_MULTILOOKUP_TYPE;

                    case SP_BOOLEAN_TYPE:
                        return "Yes/No";
                    case SP_TAXONOMY_TYPE:
                        return SP_TAXONOMY_TYPE;
                    case SP_TAXONOMYMULTI_TYPE:
                        return SP_TAXONOMYMULTI_TYPE;
                }
                // Text is used as the default
                return SP_TEXT_TYPE;
            }
        }

        /// <summary>
        /// Both output arrays are reset first, so callers always get non-null arrays, empty on
        /// failure. A null or empty stored value succeeds with empty arrays. Only Choice, Lookup,
        /// MultiChoice and LookupMulti can be unpacked; any other type returns false.
        /// </summary>
        public bool UnpackValue(string stored_value, ref string[] selected_names, ref string[] selected_ids)
        {
            selected_names = new string[] { };
            selected_ids = new string[] { };

            var value_separator_array = new string[] { VALUE_SEPARATOR };
            if (string.IsNullOrEmpty(stored_value))
            {
                return true;
            }

            switch (type)
            {
                case SP_CHOICE_TYPE:
                    selected_names = new string[] { stored_value };
                    // Choices have no separate id, so both outputs are the same array instance
                    // holding the whole stored text.
                    selected_ids = selected_names;
                    break;

                case SP_LOOKUP_TYPE:
                    {
                        // "5;#Title" gives ids ["5"] and names ["Title"]; a value with no
                        // separator, or a name containing ";#", gives other than two parts and
                        // returns false.
                        string[] parts = stored_value.Split(value_separator_array, StringSplitOptions.None);
                        if (parts.Length == 2)
                        {
                            selected_ids = new string[] { parts[0] };
                            selected_names = new string[] { parts[1] };
                        }
                        else
                        {
                            return false;
                        }
                    }
                    break;

                case SP_MULTICHOICE_TYPE:
                    // ";#Red;#Blue;#" gives ["Red","Blue"]; dropping empty entries removes the
                    // empty parts the leading and trailing separators produce.
                    selected_names = stored_value.Split(value_separator_array, StringSplitOptions.RemoveEmptyEntries);
                    selected_ids = selected_names;
                    break;

                case SP_MULTILOOKUP_TYPE:
                    {
                        // "1;#A;#2;#B" splits into four parts, giving ids ["1","2"] and names
                        // ["A","B"]; "1;#A;#" splits into three and returns false.
                        string[] parts = stored_value.Split(value_separator_array, StringSplitOptions.None);
                        if (parts.Length % 2 == 0)
                        {
                            selected_ids = new string[parts.Length / 2];
                            selected_names = new string[parts.Length / 2];
                            for (int i = 0; i < parts.Length / 2; ++i)
                            {
                                selected_ids[i] = parts[i * 2];
                                selected_names[i] = parts[i * 2 + 1];
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    break;

                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// With no names the result is "" whatever the type. Lookup and user types read ids by the
        /// same index as names, so the ids array must be at least as long. Types not handled below
        /// return "".
        /// </summary>
        public string PackValue(string[] selected_names, string[] selected_ids)
        {
            string packed_value = "";

            if (selected_names.Length == 0)
            {
                return "";
            }

            switch (type)
            {
                case SP_CHOICE_TYPE:
                    // Only the first name is used; any further names are ignored.
                    packed_value = selected_names[0];
                    break;

                case SP_LOOKUP_TYPE:
                    packed_value = selected_ids[0] + SPColumn.VALUE_SEPARATOR + selected_names[0];
                    break;

                case SP_USER_TYPE://added for supporting user type
                    packed_value = selected_ids[0] + SPColumn.VALUE_SEPARATOR + selected_names[0];
                    break;

                case SP_MULTICHOICE_TYPE:
                    // ["Red","Blue"] gives ";#Red;#Blue;#", the form UnpackValue reads back.
                    packed_value = SPColumn.VALUE_SEPARATOR + string.Join(SPColumn.VALUE_SEPARATOR, selected_names) + SPColumn.VALUE_SEPARATOR;
                    break;

                case SP_MULTILOOKUP_TYPE:
                    // Each name needs its own id; unequal lengths give "" instead of a partial
                    // value.
                    if(selected_names.Length != selected_ids.Length)
                    {
                        return "";
                    }
                    for (int i = 0; i < selected_names.Length; ++i )
                    {
                        // ids ["1","2"] and names ["A","B"] give "1;#A;#2;#B", with a separator
                        // between parts only.
                        packed_value = packed_value + ((i > 0) ? SPColumn.VALUE_SEPARATOR : "") + selected_ids[i] + SPColumn.VALUE_SEPARATOR + selected_names[i];
                    }
                    break;

                case SP_MULTIUSER_TYPE://Added for Multi-user type support as it is similar to SP_MULTILOOKUP_TYPE
                    if (selected_names.Length != selected_ids.Length)
                    {
                        return "";
                    }
                    for (int i = 0; i < selected_names.Length; ++i)
                    {
                        // ids ["1","2"] and names ["A","B"] give "1;#A;#2;#B;#", ending with a
                        // separator, unlike the LookupMulti branch.
                        packed_value = packed_value + selected_ids[i] + SPColumn.VALUE_SEPARATOR + selected_names[i] + SPColumn.VALUE_SEPARATOR;
                    }
                    break;
            }

            return packed_value;
        }

        /// <summary>
        /// For the three multi-value types names are joined with commas, so ["A","B"] gives "A,B";
        /// every other type shows only the first name.
        /// </summary>
        public string PackDisplayValue(string[] selected_names)
        {
            string packed_value = "";

            if (selected_names.Length == 0)
            {
                return "";
            }

            if (IsMultiValueType)
            {
                packed_value = string.Join(",", selected_names);
            }
            else
            {
                packed_value = selected_names[0];
            }

            return packed_value;
        }

        public override string ToString()
        {
            // Inherits DisplayName's fallback to Name, so it can return null.
            return DisplayName;
        }
    }
}
