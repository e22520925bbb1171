/*
 * Wraps the CMIS 1.0 SOAP web services in a connector that lists repositories, browses folders,
 * uploads documents, checks documents out and in, and lists aspect definitions. Connect builds one
 * WCF binding from the URL scheme and creates six service clients that share it and the same
 * credentials. The data methods call those clients, so Connect must run before them, and
 * Disconnect closes them. Replies come back as CMIS proxy objects and are flattened into NodeInfo,
 * AspectInfo and PropertyInfo by the static util methods, which read only the first value of each
 * property. Each public operation rethrows its failures as CmisException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using AlfrescoPlugin.CMISWebServices10;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.IO;

namespace AlfrescoPlugin.Alfresco
{
    class CmisConnector : IConnector
    {
        /// <summary>
        /// Wraps any failure with a step label and the inner message, so "Connect failed" around an
        /// inner "Invalid URI" reads "Connect failed: Invalid URI", and the original exception
        /// stays reachable as InnerException.
        /// </summary>
        public class CmisException : Exception
        {
            public CmisException(string message, Exception ex) : base(string.Format("{0}: {1}", message, ex.Message), ex) { }
        }

        /// <summary>
        /// Property ids used both to build outgoing properties and to look values up in returned
        /// objects; the cm: ones are repository-specific, the cmis: ones standard.
        /// </summary>
        private const string NAME = "cmis:name";
		private const string OBJECT_ID = "cmis:objectId";
        private const string BASE_TYPE_ID = "cmis:baseTypeId";
		private const string OBJECT_TYPE_ID = "cmis:objectTypeId";
        private const string CONTENT_STREAM_MIME_TYPE = "cmis:contentStreamMimeType";
        private const string IS_PRIVATE_WORKING_COPY = "cmis:isPrivateWorkingCopy";
        private const string IS_VERSION_SERIES_CHECKED_OUT = "cmis:isVersionSeriesCheckedOut";
        private const string VERSION_SERIES_CHECKED_OUT_BY = "cmis:versionSeriesCheckedOutBy";
		private const string VERSION_SERIES_CHECKED_OUT_ID = "cmis:versionSeriesCheckedOutId";
		/// <summary>
		/// Base type ids: cmis:document heads the object type list on upload, while the document
		/// and folder ids classify returned nodes; cmis:policy is the root searched for aspects.
		/// </summary>
		private const string DOCUMENT_TYPE_ID = "cmis:document";
        private const string FOLDER_TYPE_ID = "cmis:folder";
        private const string POLICY_TYPE_ID = "cmis:policy";
		private const string TITLE = "cm:title";
        private const string DESCRIPTION = "cm:description";

		private const int BUFFER_SIZE = 32767;

		/// <summary>
		/// All six clients are null until Connect and again after Disconnect; a data method called
		/// in that state fails on the null client and surfaces as CmisException.
		/// </summary>
		private RepositoryServicePortClient _repositoryService;
        private NavigationServicePortClient _navigationService;
        private ObjectServicePortClient _objectService;
        private VersioningServicePortClient _versioningService;
        private PolicyServicePortClient _policyService;
        private DiscoveryServicePortClient _discoveryService;

		public CmisConnector()
        {
           
        }
		public void Connect(string service_base_url, string username, string password)
        {
			try
			{
				// Validate url
				var service_uri = new Uri(service_base_url.TrimEnd('/'));

				// Map binding
				System.ServiceModel.Channels.Binding binding = null;
				// Both schemes use MTOM encoding and raise the buffer and message limits to
				// int.MaxValue (2147483647), so large document content can travel in one message;
				// any other scheme such as ftp is rejected.
				if (service_uri.Scheme == Uri.UriSchemeHttp)
				{
					binding = new BasicHttpBinding(BasicHttpSecurityMode.None)
					{
						MessageEncoding = WSMessageEncoding.Mtom,
                        MaxBufferSize = int.MaxValue,
                        MaxReceivedMessageSize = 2147483647L
                    };
				}
				else if (service_uri.Scheme == Uri.UriSchemeHttps)
				{
					// With TransportWithMessageCredential the channel runs over HTTPS and puts the
					// ClientCredentials user name and password set below into the message.
					binding = new BasicHttpBinding(BasicHttpSecurityMode.TransportWithMessageCredential)
					{
						MessageEncoding = WSMessageEncoding.Mtom,
                        MaxBufferSize = int.MaxValue,
                        MaxReceivedMessageSize = 2147483647L
                    };
				}
				else
				{
					// Thrown inside the try, so the caller sees it wrapped as "Connect failed:
					// Service uri scheme is not supported: ...".
					throw new Exception("Service uri scheme is not supported: " + service_uri.Scheme);
				}

				// Create repository service
				_repositoryService = new RepositoryServicePortClient(binding, new EndpointAddress(new Uri(service_uri + "/RepositoryService")));
				// Each client gets the same credentials; the HTTPS binding reads them from here.
				_repositoryService.ClientCredentials.UserName.UserName = username;
				_repositoryService.ClientCredentials.UserName.Password = password;

                // Create navigation service
                _navigationService = new NavigationServicePortClient(binding, new EndpointAddress(new Uri(service_uri + "/NavigationService")));
                _navigationService.ClientCredentials.UserName.UserName = username;
                _navigationService.ClientCredentials.UserName.Password = password;

                // Create object service
                _objectService = new ObjectServicePortClient(binding, new EndpointAddress(new Uri(service_uri + "/ObjectService")));
                _objectService.ClientCredentials.UserName.UserName = username;
                _objectService.ClientCredentials.UserName.Password = password;

                // Create versioning service
                _versioningService = new VersioningServicePortClient(binding, new EndpointAddress(new Uri(service_uri + "/VersioningService")));
				_versioningService.ClientCredentials.UserName.UserName = username;
				_versioningService.ClientCredentials.UserName.Password = password;

                // Create policy service
                _policyService = new PolicyServicePortClient(binding, new EndpointAddress(new Uri(service_uri + "/PolicyService")));
                _policyService.ClientCredentials.UserName.UserName = username;
                _policyService.ClientCredentials.UserName.Password = password;

                // Create discovery service
                _discoveryService = new DiscoveryServicePortClient(binding, new EndpointAddress(new Uri(service_uri + "/DiscoveryService")));
                _discoveryService.ClientCredentials.UserName.UserName = username;
                _discoveryService.ClientCredentials.UserName.Password = password;
                
				// Plain HTTP carries no credentials by binding, so one behavior built from the
				// same user name and password is attached to every endpoint instead.
				if (service_uri.Scheme == Uri.UriSchemeHttp)
				{
					var behavior = new WSSecurity.UsernameTokenBehavior(username, password);
					_repositoryService.Endpoint.Behaviors.Add(behavior);
                    _navigationService.Endpoint.Behaviors.Add(behavior);
                    _objectService.Endpoint.Behaviors.Add(behavior);
                    _versioningService.Endpoint.Behaviors.Add(behavior);
                    _policyService.Endpoint.Behaviors.Add(behavior);
                    _discoveryService.Endpoint.Behaviors.Add(behavior);
                }
            }
			catch (Exception ex)
			{
				throw new CmisException("Connect failed", ex);
			}
        }
		/// <summary>
		/// Closes the clients in the order they were created and nulls each one after its Close
		/// succeeds. If a Close throws, the earlier clients are already null and the rest stay set,
		/// so calling again retries only the remaining clients.
		/// </summary>
		public void Disconnect()
        {
            try
            {
                if (_repositoryService != null)
				{
					_repositoryService.Close();
					_repositoryService = null;
				}
                if (_navigationService != null)
                {
                    _navigationService.Close();
                    _navigationService = null;
                }
                if (_objectService != null)
                {
                    _objectService.Close();
                    _objectService = null;
                }
                if (_versioningService != null)
				{
					_versioningService.Close();
					_versioningService = null;
				}
                if (_policyService != null)
                {
                    _policyService.Close();
                    _policyService = null;
                }
                if (_discoveryService != null)
                {
                    _discoveryService.Close();
                    _discoveryService = null;
                }
            }
			catch (Exception ex)
			{
				throw new CmisException("Disconnect failed", ex);
			}
        }

		public string[] GetRepositoryIds()
		{
            try
            {
                // Passing null for the extension argument asks for every repository; the reply is
                // projected down to just the ids.
                return _repositoryService.getRepositories(null).Select(repository => repository.repositoryId).ToArray();
            }
            catch (Exception ex)
            {
                throw new CmisException("Get repository ids failed", ex);
            }
        }
        public string GetRepositoryRootFolder(string repository_id)
        {
            try
			{
                // Only the root folder id is kept from the repository info; it is the starting
                // point for GetChildren.
                return _repositoryService.getRepositoryInfo(repository_id, null).rootFolderId;
            }
            catch (Exception ex)
            {
                throw new CmisException("Get repository root folder id failed", ex);
            }
        }
        /// <summary>
        /// Reads the whole local file into memory and sends it with the properties in a single
        /// createDocument call. The repository's new object id comes back in document_id, which
        /// holds "" until that call returns.
        /// </summary>
        public void CreateDocument(string repository_id, string file_path, string folder_id, string name, string title, string description, string[] aspect_ids, PropertyValue[] properties, out string document_id)
        {
            document_id = "";
            try
			{
				// Create stream
				var content_stream = new cmisContentStreamType();
				// Only the file name, without directories, is sent as the content stream name;
				// length is the byte count as a decimal string, e.g. a 2048-byte file gives
				// "2048".
				content_stream.filename = Path.GetFileName(file_path);
				content_stream.mimeType = GetMimeTypeFromExtension(file_path);
				content_stream.stream = File.ReadAllBytes(file_path);
				content_stream.length = content_stream.stream.Length.ToString();

                // Build type list
                var type_ids = new List<string>();
                // cmis:document comes first and any aspect ids follow, all in the one multi-valued
                // cmis:objectTypeId property, e.g. { "cmis:document", "P:cm:titled" }.
                type_ids.Add(DOCUMENT_TYPE_ID);
                if (aspect_ids != null && aspect_ids.Length > 0)
                {
                    type_ids.AddRange(aspect_ids);
                }

                // Build properties list
                var property_list = new List<cmisProperty>();
                property_list.Add(CreatePropertyId(OBJECT_TYPE_ID, type_ids.ToArray()));
                property_list.Add(CreatePropertyString(NAME, name));
                // Title and description are always sent; a null argument yields a property whose
                // value array is null, not an array holding null.
                property_list.Add(CreatePropertyString(TITLE, title));
                property_list.Add(CreatePropertyString(DESCRIPTION, description));
                if (properties != null && properties.Length > 0)
                {
                    foreach (var property in properties)
                    {
                        AddCustomProperty(property, ref property_list);
                    }
                }

                // Create properties
                var properties2 = new cmisPropertiesType();
                properties2.Items = property_list.ToArray();
                
				cmisExtensionType extension = null;
				// The document is created as a major version, and the returned id is what this
				// method hands back.
				document_id = _objectService.createDocument(repository_id, properties2, folder_id, content_stream, enumVersioningState.major, null, null, null, ref extension);
            }
            catch (Exception ex)
            {
                throw new CmisException("Upload document failed", ex);
            }
        }
        /// <summary>
        /// Matching on Type is exact and case-sensitive, so "Boolean" adds a property but "boolean"
        /// falls to default. An unknown type, or a value that does not parse, adds nothing and
        /// raises no error; "Double" is parsed as decimal, e.g. "3.5" becomes 3.5m.
        /// </summary>
        private void AddCustomProperty(PropertyValue property_value, ref List<cmisProperty> property_list)
        {
            switch (property_value.Type)
            {
                case "String":
                case "Text":
                    property_list.Add(CreatePropertyString(property_value.Id, property_value.Value));
                    break;
                case "Boolean":
                    bool bool_value;
                    if (bool.TryParse(property_value.Value, out bool_value))
                    {
                        property_list.Add(CreatePropertyBoolean(property_value.Id, bool_value));
                    }
                    break;
                case "DateTime":
                    DateTime datetime_value;
                    if (DateTime.TryParse(property_value.Value, out datetime_value))
                    {
                        property_list.Add(CreatePropertyDateTime(property_value.Id, datetime_value));
                    }
                    break;
                case "Double":
                    decimal decimal_value;
                    if (decimal.TryParse(property_value.Value, out decimal_value))
                    {
                        property_list.Add(CreatePropertyDecimal(property_value.Id, decimal_value));
                    }
                    break;
                case "Int":
                    int int_value;
                    if (int.TryParse(property_value.Value, out int_value))
                    {
                        property_list.Add(CreatePropertyInteger(property_value.Id, int_value));
                    }
                    break;
                default:
                    break;
            }
        }
        
        public AspectInfo[] GetAspects(string repository_id)
        {
            try
            {
                var list = new List<AspectInfo>();
                
                // Depth "-1" walks the whole hierarchy under cmis:policy, and true asks for
                // property definitions, which the filter and the mapping below both need.
                var aspect_containers = _repositoryService.getTypeDescendants(repository_id, POLICY_TYPE_ID, "-1", true, null);
                foreach (var aspect_container in aspect_containers)
                {
                    list.AddRange(GetAspectsFromCmisTypeContainer(aspect_container));
                }

                return list.ToArray();
            }
            catch (Exception ex)
            {
                throw new CmisException("Get aspects failed", ex);
            }
		}
        /// <summary>
        /// Depth-first collection: a matching type is listed before its descendants, and children
        /// are searched whether or not their parent matched. A type qualifies when its id starts
        /// with "P:cm:" ignoring case and at least one of its property ids starts with "cm:".
        /// </summary>
        private IEnumerable<AspectInfo> GetAspectsFromCmisTypeContainer(cmisTypeContainer type_container)
        {
            var list = new List<AspectInfo>();

            if (type_container.type.id.StartsWith("P:cm:", StringComparison.InvariantCultureIgnoreCase))
            {
                // A matching aspect with no property definitions is skipped.
                if (type_container.type.Items != null && type_container.type.Items.Where(i => i.id.StartsWith("cm:", StringComparison.InvariantCultureIgnoreCase)).Count() > 0)
                {
                    list.Add(CmisTypeDefinitionToAspectInfo(type_container.type));
                }
            }
            if (type_container.children != null)
            {
                foreach (var child in type_container.children)
                {
                    list.AddRange(GetAspectsFromCmisTypeContainer(child));
                }
            }

            return list;
        }

        /// <summary>
        /// All optional getObject arguments are null, so the object comes back with the server's
        /// default property set, which is then read by CmisObjectTypeToNodeInfo.
        /// </summary>
        public NodeInfo GetObjectById(string repository_id, string object_id)
        {
            try
            {
                var cmis_object_type = _objectService.getObject(repository_id, object_id, null, null, null, null, null, null, null);

                return CmisObjectTypeToNodeInfo(cmis_object_type);
            }
            catch (Exception ex)
            {
                throw new CmisException("Get object by id failed", ex);
            }
        }
        /// <summary>
        /// Pages through the folder 1000 items at a time, using the number already collected as the
        /// next skip count. E.g. 1250 children: the first call returns 1000 with hasMoreItems true,
        /// the second uses skip "1000", returns 250 and hasMoreItems false, giving 1250 nodes.
        /// </summary>
        public NodeInfo[] GetChildren(string repository_id, string folder_id)
        {
            try
            {
                var child_list = new List<NodeInfo>();

                // Get first page
                var list = _navigationService.getChildren(repository_id, folder_id, null, null, null, null, null, null, "1000", "0", null);
                // A page may carry no objects array, e.g. an empty folder, so it is checked before
                // mapping.
                if (list.objects != null)
                {
                    child_list.AddRange(list.objects.Select(child => CmisObjectTypeToNodeInfo(child.@object)));
                }

                // Get remaining pages
                while (list.hasMoreItems)
                {
                    var skip_count = child_list.Count.ToString();

                    list = _navigationService.getChildren(repository_id, folder_id, null, null, null, null, null, null, "1000", skip_count, null);
                    if (list.objects != null)
                    {
                        child_list.AddRange(list.objects.Select(child => CmisObjectTypeToNodeInfo(child.@object)));
                    }
                }

                    return child_list.ToArray();
            }
            catch (Exception ex)
            {
                throw new CmisException("Get folder children failed", ex);
            }
        }

        /// <summary>
        /// Uploads the local file as the new content of the version series and checks it in. On
        /// success object_id is replaced, through ref, with the id that checkIn returns.
        /// </summary>
        public void CheckinDocument(string repository_id, ref string object_id, string file_path, string comment, bool is_major)
		{
            try
            {
                // Create stream
                var content_stream = new cmisContentStreamType();
                content_stream.filename = file_path;
                content_stream.mimeType = GetMimeTypeFromExtension(file_path);
                content_stream.stream = File.ReadAllBytes(file_path);
                content_stream.length = content_stream.stream.Length.ToString();

                // Get object
                _objectService.getObject(repository_id, object_id, null, null, null, null, null, null, null);

                // Checkin document
                cmisExtensionType extension = null;
				_versioningService.checkIn(repository_id, ref object_id, is_major, null, content_stream, comment, null, null, null, ref extension);
            }
            catch (Exception ex)
            {
                throw new CmisException("Check-in document failed", ex);
            }
        }
        /// <summary>
        /// Checks the document out, and on success object_id is replaced, through ref, with the id
        /// that checkOut returns. When file_path is given, the content is then read from that
        /// returned id and written to disk, overwriting any existing file.
        /// </summary>
        public void CheckoutDocument(string repository_id, ref string object_id, string file_path = "")
        {
            try
            {
                // Checkout document
                cmisExtensionType extension = null;
                // A false result is turned into an exception, which the catch below wraps again,
                // giving "Check-out document failed: Check-out document failed".
                if (_versioningService.checkOut(repository_id, ref object_id, ref extension))
                {
                    if (!string.IsNullOrEmpty(file_path))
                    {
                        // The extension object returned by checkOut is passed on to
                        // getContentStream.
                        var content_stream = _objectService.getContentStream(repository_id, object_id, null, null, null, extension);
						File.WriteAllBytes(file_path, content_stream.stream);
					}
				}
                else
                {
                    throw new Exception("Check-out document failed");
                }
            }
            catch (Exception ex)
            {
                throw new CmisException("Check-out document failed", ex);
            }
        }

        #region Util methods

        /// <summary>
        /// Copies id, display name and description, then keeps only property definitions the
        /// repository marks readwrite. With no definitions at all, Properties is left as AspectInfo
        /// constructs it, not set to an empty array.
        /// </summary>
        private static AspectInfo CmisTypeDefinitionToAspectInfo(cmisTypeDefinitionType type_definition)
        {
            var aspect_info = new AspectInfo();
            aspect_info.Id = type_definition.id;
            aspect_info.Title = type_definition.displayName;
            aspect_info.Description = type_definition.description;

            // Add all read/write property definitions
            if (type_definition.Items != null && type_definition.Items.Length > 0)
            {
                var property_info_list = new List<PropertyInfo>();

                foreach (var item in type_definition.Items)
                {
                    if (item.updatability == enumUpdatability.readwrite)
                    {
                        property_info_list.Add(CmisPropertyDefinitionTypeToPropertyInfo(item));
                    }
                }

                aspect_info.Properties = property_info_list.ToArray();
            }

            // Return aspect
            return aspect_info;
        }

        /// <summary>
        /// Folds the CMIS property types into lower-case names: html, id, string and uri all become
        /// "text", and decimal becomes "double". Any other enum value leaves DataType unset, and
        /// DefaultValue is always "".
        /// </summary>
        private static PropertyInfo CmisPropertyDefinitionTypeToPropertyInfo(cmisPropertyDefinitionType property_definition)
        {
            var property_info = new PropertyInfo();
            property_info.Id = property_definition.id;
            property_info.Title = property_definition.displayName;
            property_info.Mandatory = property_definition.required;
            property_info.DefaultValue = "";
            switch (property_definition.propertyType)
            {
                case enumPropertyType.boolean:
                    property_info.DataType = "boolean";
                    break;
                case enumPropertyType.datetime:
                    property_info.DataType = "datetime";
                    break;
                case enumPropertyType.@decimal:
                    property_info.DataType = "double";
                    break;
                case enumPropertyType.html:
                    property_info.DataType = "text";
                    break;
                case enumPropertyType.id:
                    property_info.DataType = "text";
                    break;
                case enumPropertyType.integer:
                    property_info.DataType = "int";
                    break;
                case enumPropertyType.@string:
                    property_info.DataType = "text";
                    break;
                case enumPropertyType.uri:
                    property_info.DataType = "text";
                    break;
            }

            // Return property definition
            return property_info;
        }

        /// <summary>
        /// Every field is read through GetPropertyValueById, so a property the object lacks gives
        /// "" instead of failing.
        /// </summary>
        private static NodeInfo CmisObjectTypeToNodeInfo(cmisObjectType object_type)
        {
            try
            {
                var node_info = new NodeInfo();

                node_info.ObjectId = GetPropertyValueById(object_type, OBJECT_ID);
                node_info.Name = GetPropertyValueById(object_type, NAME);
                node_info.Title = GetPropertyValueById(object_type, TITLE);
                node_info.Description = GetPropertyValueById(object_type, DESCRIPTION);

                // Working copy
                node_info.MimeType = GetPropertyValueById(object_type, CONTENT_STREAM_MIME_TYPE);
                // Boolean values arrive as bool.ToString() text, e.g. "True", so the comparison
                // with "true" ignores case; a missing property gives "" and therefore false.
                node_info.IsWorkingCopy = string.Equals(GetPropertyValueById(object_type, IS_PRIVATE_WORKING_COPY), "true", StringComparison.InvariantCultureIgnoreCase);
                node_info.WorkingCopyId = GetPropertyValueById(object_type, VERSION_SERIES_CHECKED_OUT_ID);

                // Checked out
                node_info.IsCheckedOut = string.Equals(GetPropertyValueById(object_type, IS_VERSION_SERIES_CHECKED_OUT), "true", StringComparison.InvariantCultureIgnoreCase);
                node_info.CheckedOutByUser = GetPropertyValueById(object_type, VERSION_SERIES_CHECKED_OUT_BY);

                // Determine base type
				var base_type_id = GetPropertyValueById(object_type, BASE_TYPE_ID);
                var object_type_id = GetPropertyValueById(object_type, OBJECT_TYPE_ID);
                // Only the base type decides folder or document. A folder whose object type is
                // exactly "F:st:sites" counts as a site, and other base types such as cmis:policy
                // map to Unknown.
                switch (base_type_id)
                {
                    case FOLDER_TYPE_ID:
						// Test for site
						if(object_type_id == "F:st:sites")
						{
							node_info.ObjectType = ObjectTypes.Site;
						}
						else
						{
							node_info.ObjectType = ObjectTypes.Folder;
						}
						break;
                    case DOCUMENT_TYPE_ID:
						node_info.ObjectType = ObjectTypes.Document;
						break;
                    default:
                        node_info.ObjectType = ObjectTypes.Unknown;
                        break;
                }

                return node_info;
            }
            catch (Exception ex)
            {
                throw new CmisException("CmisObjectTypeToNodeInfo failed", ex);
            }
        }

        /// <summary>
        /// Finds the first property with that exact id. None found means null, which
        /// GetPropertyValue turns into "".
        /// </summary>
        private static string GetPropertyValueById(cmisObjectType object_type, string property_name)
        {
            var property_type = object_type.properties.Items.FirstOrDefault(i => i.propertyDefinitionId == property_name);

            return GetPropertyValue(property_type);
        }

        /// <summary>
        /// Returns only the first value of the property as text, so a multi-valued property is cut
        /// to its first entry. A null property or a null value array gives "".
        /// </summary>
        private static string GetPropertyValue(cmisProperty property)
        {
			if (property is cmisPropertyBoolean && (property as cmisPropertyBoolean).value != null)
			{
				return ((cmisPropertyBoolean)property).value[0].ToString();
			}
			else if (property is cmisPropertyDateTime && (property as cmisPropertyDateTime).value != null)
			{
				// DateTime and decimal are formatted with the current culture, so the same value
				// can read differently on machines with other regional settings.
				return ((cmisPropertyDateTime)property).value[0].ToString();
			}
			else if (property is cmisPropertyDecimal && (property as cmisPropertyDecimal).value != null)
			{
				return ((cmisPropertyDecimal)property).value[0].ToString();
			}
			else if (property is cmisPropertyHtml && (property as cmisPropertyHtml).value != null)
			{
				return ((cmisPropertyHtml)property).value[0];
			}
			else if (property is cmisPropertyId && (property as cmisPropertyId).value != null)
			{
				return ((cmisPropertyId)property).value[0];
			}
			else if (property is cmisPropertyInteger && (property as cmisPropertyInteger).value != null)
			{
				// Integer values are already held as strings in the proxy type (see
				// CreatePropertyInteger), so no conversion is needed.
				return ((cmisPropertyInteger)property).value[0];
			}
			else if (property is cmisPropertyString && (property as cmisPropertyString).value != null)
			{
				return ((cmisPropertyString)property).value[0];
			}
			else if (property is cmisPropertyUri && (property as cmisPropertyUri).value != null)
			{
				return ((cmisPropertyUri)property).value[0];
			}
			else
			{
				return "";
			}
		}

        /// <summary>
        /// On Windows, looks up the lower-cased extension under the registry's classes root and
        /// uses its "Content Type" value. E.g. "Report.PDF" looks up ".pdf"; when there is no key
        /// or no value, "application/unknown" is returned.
        /// </summary>
        private static string GetMimeTypeFromExtension(string file_name)
        {
            var mime_type = "application/unknown";
            // No registry outside Windows: the framework's own extension table there.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) return System.Web.MimeMapping.GetMimeMapping(file_name);
            var extension = Path.GetExtension(file_name).ToLower();
            var dotext = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(extension);
            if (dotext != null && dotext.GetValue("Content Type") != null)
            {
                mime_type = dotext.GetValue("Content Type").ToString();
            }
            return mime_type;
        }
        
        private static cmisPropertyString CreatePropertyString(string property_id, string value)
        {
            // The single-value overloads wrap the value in a one-element array. A null string maps
            // to a null array, leaving the property without a value.
            return CreatePropertyString(property_id, value == null ? null : new string[] { value });
        }
        private static cmisPropertyString CreatePropertyString(string property_id, string[] values)
        {
            var property = new cmisPropertyString();
            property.propertyDefinitionId = property_id;
            property.value = values;

            return property;
        }
        private static cmisPropertyId CreatePropertyId(string property_id, string value)
        {
			return CreatePropertyId(property_id, value == null ? null : new string[] { value });
		}
        private static cmisPropertyId CreatePropertyId(string property_id, string[] values)
        {
            var property = new cmisPropertyId();
            property.propertyDefinitionId = property_id;
            property.value = values;

            return property;
        }

        private static cmisPropertyDateTime CreatePropertyDateTime(string property_id, DateTime value)
		{
			return CreatePropertyDateTime(property_id, new DateTime[] { value });
		}
        private static cmisPropertyDateTime CreatePropertyDateTime(string property_id, DateTime[] values)
        {
            var property = new cmisPropertyDateTime();
            property.propertyDefinitionId = property_id;
            property.value = values;

            return property;
        }

        private static cmisPropertyInteger CreatePropertyInteger(string property_id, int value)
        {
			return CreatePropertyInteger(property_id, new int[] { value });
        }
        private static cmisPropertyInteger CreatePropertyInteger(string property_id, int[] values)
        {
            var property = new cmisPropertyInteger();
            property.propertyDefinitionId = property_id;
            // The proxy holds integer values as strings, so each int is converted, e.g. { 42 }
            // becomes { "42" }.
            property.value = values.Select(x => x.ToString()).ToArray();

            return property;
        }

        private static cmisPropertyDecimal CreatePropertyDecimal(string property_id, decimal value)
        {
			return CreatePropertyDecimal(property_id, new decimal[] { value });
        }
        private static cmisPropertyDecimal CreatePropertyDecimal(string property_id, decimal[] values)
        {
            var property = new cmisPropertyDecimal();
            property.propertyDefinitionId = property_id;
            property.value = values;

            return property;
        }

        private static cmisPropertyBoolean CreatePropertyBoolean(string property_id, bool value)
        {
			return CreatePropertyBoolean(property_id, new bool[] { value });
        }
        private static cmisPropertyBoolean CreatePropertyBoolean(string property_id, bool[] values)
        {
            var property = new cmisPropertyBoolean();
            property.propertyDefinitionId = property_id;
            property.value = values;

            return property;
        }

        #endregion
    }

    /// <summary>
    /// Flat view of one repository object, filled only by CmisObjectTypeToNodeInfo; string members
    /// are "" when the object lacks the matching property.
    /// </summary>
    class NodeInfo
    {
        public string ObjectId { get; set; }
		public ObjectTypes ObjectType { get; set; }
		public string Name { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string MimeType { get; set; }
        public bool IsWorkingCopy { get; set; }
        public bool IsCheckedOut { get; set; }
        public string CheckedOutByUser { get; set; }
        public string WorkingCopyId { get; set; }
    }
}
