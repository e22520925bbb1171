/*
 * Turns an upload action's field values into typed settings and a Document payload whose custom
 * field sets become XML elements. GetBuiltinUploadFields declares the built-in fields, Load reads
 * their values back by the same names, and LoadDocument builds the Document from the loaded
 * properties. Call Load before LoadDocument or ReadActionFields, since both read DocumentType, and
 * LoadDocument also reads Folder and Name. Aliases is static, so every instance shares it, and
 * this class only reads from it. Any custom field set whose label matches a cached mixin label
 * takes that mixin's name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using PriraTor.Connectors.DocuShare.Flex.Common;
using PriraTor.Connectors.DocuShare.Flex.Library.Models;
using PriraTor.Connectors.DocuShare.Flex.Utils.Extensions;
using PriraTor.Connectors.DocuShare.Flex.Utils.Extensions.CustomExtensions;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;

namespace PriraTor.Connectors.DocuShare.Flex.Client.Actions
{
    partial class UploadDocumentProvider
    {
        /// <summary>
        /// Parses the upload field set into typed values and builds the document payload sent to
        /// the server.
        /// </summary>
        class Fields
        {
            /// <summary>
            /// Load and GetBuiltinUploadFields both use these names, so renaming one constant
            /// changes the field that is declared and the field that is read.
            /// </summary>
            internal const string FIELD_NAME_UPLOAD_MODE = "Upload Mode";
            internal const string FIELD_NAME_FOLDER = "Folder";
            internal const string FIELD_NAME_PARENT_DOCUMENT = "Parent Document";
            internal const string FIELD_NAME_DOCUMENT_TYPE = "Document Type";
            internal const string FIELD_NAME_NAME = "Name";
            internal const string FIELD_NAME_REVISION_COMMENT = "Revision Comment";

            internal const string FIELD_TYPE_STRING = "String";
            internal const string FIELD_TYPE_BOOLEAN = "Boolean";
            internal const string FIELD_TYPE_CURRENCY = "Currency";
            internal const string FIELD_TYPE_DATE = "Date";
            internal const string FIELD_TYPE_DATETIME = "DateTime";
            internal const string FIELD_TYPE_EMAIL = "Email";
            internal const string FIELD_TYPE_FLOAT = "Float";
            internal const string FIELD_TYPE_INTEGER = "Integer";
            internal const string FIELD_TYPE_LONG = "Long";
            internal const string FIELD_TYPE_MENU = "Menu";
            internal const string FIELD_TYPE_URL = "URL";

            /// <summary>
            /// Set as AvailableFieldTypes and passed as the allowed types of every built-in field.
            /// </summary>
            internal static readonly string[] FIELD_TYPES = new[]
            {
                FIELD_TYPE_STRING,
                FIELD_TYPE_BOOLEAN,
                FIELD_TYPE_CURRENCY,
                FIELD_TYPE_DATE,
                FIELD_TYPE_DATETIME,
                FIELD_TYPE_EMAIL,
                FIELD_TYPE_FLOAT,
                FIELD_TYPE_INTEGER,
                FIELD_TYPE_LONG,
                FIELD_TYPE_MENU,
                FIELD_TYPE_URL
            };

            internal static readonly string[] SYSTEM_FIELD_TYPES = new string[]
            {
                FIELD_TYPE_STRING,
            };

            /// <summary>
            /// Key = ClassName : Value = Mixins of that class
            /// </summary>
            public static readonly
                Dictionary<string, List<Library.Models.Mixin>> Aliases = new Dictionary<string, List<Library.Models.Mixin>>();

            /// <summary>
            /// Load is the only code that sets these properties, and they stay at their defaults
            /// until it runs.
            /// </summary>
            public UploadMode UploadMode { get; private set; }

            public string Folder { get; private set; }

            public string ParentDocument { get; private set; }

            public string DocumentType { get; private set; }

            public string Name { get; private set; }

            public string RevisionComment { get; private set; }

            /// <summary>
            /// A value of only spaces is not empty, so it skips the default and trims to "" rather
            /// than null. For example, "  " gives Name = "".
            /// </summary>
            public void Load(IFieldSet action_field_set)
            {
                string GetFieldValue(string field_name, string default_value)
                {
                    // The indexer is assumed to find every built-in field name. Empty values fall
                    // back to the default, and for the string fields that default is null.
                    var value = action_field_set.Fields[field_name].Value;

                    if (string.IsNullOrEmpty(value))
                    {
                        value = default_value;
                    }

                    return value;
                }

                // Any unparseable or empty mode falls back to CreateNew. Parsing uses enum member
                // names, not display names.
                if (!Enum.TryParse<Common.UploadMode>(GetFieldValue(FIELD_NAME_UPLOAD_MODE, ""),
                    out var u_mode))
                {
                    // Enum.TryParse also accepts a numeric string such as "1" and reads it as the
                    // underlying value.
                    u_mode = UploadMode.CreateNew;
                }

                UploadMode = u_mode;

                // The null-conditional Trim keeps a missing value as null instead of throwing.
                ParentDocument = GetFieldValue(FIELD_NAME_PARENT_DOCUMENT, null)?.Trim();

                Folder = GetFieldValue(FIELD_NAME_FOLDER, null)?.Trim();

                DocumentType = GetFieldValue(FIELD_NAME_DOCUMENT_TYPE, null)?.Trim();

                Name = GetFieldValue(FIELD_NAME_NAME, null)?.Trim();

                RevisionComment = GetFieldValue(FIELD_NAME_REVISION_COMMENT, null)?.Trim();
            }

            /// <summary>
            /// Static and stateless. It registers the six built-in fields in a fixed order with
            /// their defaults and always returns OK.
            /// </summary>
            public static ActionResult GetBuiltinUploadFields(IContext context,
                ISettings connection_settings,
                ISettings upload_settings,
                IFieldSetDefinition upload_field_set)
            {
                upload_field_set.AvailableFieldTypes = FIELD_TYPES;
                // Arbitrary field names are allowed because any extra field is treated as a menu
                // property in BrowseStaticFieldValue.
                upload_field_set.AllowArbitraryFieldNameEntry = true;

                // CreateNew is also the value Load falls back to when the mode cannot be parsed.
                var default_upload_mode = UploadMode.CreateNew.GetDisplayName();

                upload_field_set.AddField(FIELD_NAME_UPLOAD_MODE, default_upload_mode, true, FIELD_TYPES,
                    FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.None, true);

                upload_field_set.AddField(FIELD_NAME_PARENT_DOCUMENT, "", true, FIELD_TYPES, FIELD_TYPE_STRING, 0, 0,
                    ValueRequiredTypes.None, true);

                upload_field_set.AddField(FIELD_NAME_FOLDER, "", true, FIELD_TYPES, FIELD_TYPE_STRING, 0, 0,
                    ValueRequiredTypes.None, true);

                // Defaults to the base document class. LoadDocument sends this value as the class
                // type.
                upload_field_set.AddField(FIELD_NAME_DOCUMENT_TYPE, "com.xerox.xcm.falcon.Document", true,
                    FIELD_TYPES, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.None, true);

                upload_field_set.AddField(FIELD_NAME_NAME, "", true, FIELD_TYPES, FIELD_TYPE_STRING, 0, 0,
                    ValueRequiredTypes.None, false);

                upload_field_set.AddField(FIELD_NAME_REVISION_COMMENT, "", true, FIELD_TYPES, FIELD_TYPE_STRING, 0, 0,
                    ValueRequiredTypes.None, false);

                return ActionResult.OK;
            }

            /// <summary>
            /// ParentDocument, UploadMode and RevisionComment are not used here, so only Folder,
            /// Name and DocumentType reach the payload.
            /// </summary>
            internal Document LoadDocument(IFieldSet action_field_set = null)
            {
                // Class always holds the base class name, while ClassType and BaseClassType carry
                // the selected document type.
                var doc = new Document
                {
                    Class = "com.xerox.xcm.falcon.Document",
                    ClassType = DocumentType,
                    BaseClassType = new BaseClassType
                    {
                        ClassType = DocumentType
                    },
                    Containable = new Containable
                    {
                        Parent = Folder
                    },
                    Displayable = new Displayable
                    {
                        Title = Name
                    },
                };
                
                // If no field set is given, Any is left at whatever Document sets by default.
                if (action_field_set != null)
                {
                    var fields = ReadActionFields(action_field_set);
                    doc.Any = fields;
                }

                return doc;
            }

            /// <summary>
            /// Builds one element for each custom field set that is not ignored, with one child
            /// element for each field that is not ignored. Each child holds its value as text. For
            /// example, a set labelled "Invoice Info" whose mixin is named "invoiceInfo", holding
            /// Amount = 12, gives
            /// &lt;invoiceInfo&gt;&lt;Amount&gt;12&lt;/Amount&gt;&lt;/invoiceInfo&gt;.
            /// </summary>
            public XmlElement[] ReadActionFields(IFieldSet field_set)
            {
                // This document only creates the elements. They are never appended to it, and the
                // caller receives them as a detached array.
                var xmldoc = new XmlDocument();
                var xml_nodes = new List<XmlElement>();

                // Stays null when DocumentType is null or has no entry in Aliases.
                List<Mixin> doc_types = null;

                // With no cached mixins, custom field set names are used as element names
                // unchanged.
                if (DocumentType != null && Aliases.ContainsKey(DocumentType))
                {
                    doc_types = Aliases[DocumentType];
                }
                
                foreach (var _fieldSet in field_set.CustomFieldSets)
                {
                    if (!_fieldSet.IsIgnored)
                    {
                        // Starts with the raw set name. If that name is not replaced by a mixin
                        // name, it must be a valid XML name, or CreateElement throws.
                        var field_set_name = _fieldSet.Name;

                        if (doc_types != null)
                        {
                            // ToDictionary throws if two mixins of the class share a label.
                            var items = doc_types.ToDictionary(k => k.Label.Value, v => v.Name);

                            // On a miss, TryGetValue sets field_set_name to null, so the next line
                            // restores the raw name.
                            if (!items.TryGetValue(_fieldSet.Name, out field_set_name))
                            {
                                field_set_name = _fieldSet.Name;
                            }
                        }

                        // Mixin
                        var mixin_element = xmldoc.CreateElement(field_set_name, "");

                        foreach (var _field in _fieldSet.Fields)
                        {
                            if (!_field.IsIgnored)
                            {
                                // Field names are used as element names with no namespace, so they
                                // must also be valid XML names.
                                var field_element = xmldoc.CreateElement(_field.Name);
                                // InnerText stores the value as text, so characters such as < are
                                // escaped rather than parsed as markup.
                                field_element.InnerText = _field.Value;
                                mixin_element.AppendChild(field_element);
                            }
                        }

                        // A field set whose fields are all ignored still adds an empty element.
                        xml_nodes.Add(mixin_element);
                    }
                }

                // The elements keep the order of CustomFieldSets.
                return xml_nodes.ToArray();
            }
        }
    }
}
