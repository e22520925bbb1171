/*
 * Looks up an ABN or ACN against the ABR XML search service and fills a text field's display list
 * with the business names it returns. The lookup runs in ShowBrowseDialog, which first checks the
 * connection's authentication GUID, then calls the SOAP client that Connector creates. The
 * business entity in the response is serialised to XML so that name elements can be found with
 * XPath at any depth. Names of individuals are built from a user-chosen format through
 * ObjectPlaceholderReplacer. The placeholders offered for that format come from
 * ObjectPropertyInspector, so they match the paths the replacer resolves.
 */
using PriraTor.Connectors.AustralianBusinessRegister.AbrXmlSearch;
using PriraTor.Connectors.AustralianBusinessRegister.Common;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace PriraTor.Connectors.AustralianBusinessRegister.Client.Actions
{
	[ActionDescriptor( "AbnNamesLookup", "ABN Names Lookup", Description = "Lookup names for a given ABN." )]
	class AdvancedAbnLookupProvider : IKfiBrowse
	{
		/// <summary>
		/// These setting ids are read back from kfi_field_settings in ShowBrowseDialog, so both
		/// places must use the same key.
		/// </summary>
		const string SEARCH_FOR_NUMBER = "SearchForNumber";

		const string RETURN_ALL_NAMES = "ReturnAllNames";

		const string REMOVE_DUPLICATES = "RemoveDuplicates";

		const string INDIVIDUAL_NAME_FORMAT = "IndividualNameFormat";

		readonly Connector _connector;

		public AdvancedAbnLookupProvider( Connector connector )
		{
			_connector = connector;
		}

		public bool SettingDefinitions( IContext context, ISettings setting_definitions )
		{
			setting_definitions.AddTextSetting( SEARCH_FOR_NUMBER, "Search For Number", "Enter the ABN or ACN number to search for." );
			setting_definitions.AddCheckBoxSetting( RETURN_ALL_NAMES, "Return All Names", "Return all names, otherwise the main name.", "true", "false", false );
			setting_definitions.AddCheckBoxSetting( REMOVE_DUPLICATES, "Remove Duplicates", "Remove duplicate names from results.", "true", "false", false );
			// With the default format, a family name Smith and a given name Jo give "Smith, Jo "
			// before ShowBrowseDialog trims the trailing space.
			setting_definitions.AddBrowseSetting( INDIVIDUAL_NAME_FORMAT, "Individual Name Format", "Format to use for Individual/Sole Trader name.", ConnectorBrowseButtons.None, default_value: "{familyName}, {givenName} {otherGivenName}" );
			setting_definitions.SettingBrowsing += OnSettingBrowsing;
			return true;
		}

		/// <summary>
		/// Only the individual-name-format setting reacts to browsing, and any failure is logged
		/// rather than thrown back to the settings form.
		/// </summary>
		void OnSettingBrowsing( object sender, SettingBrowsingEventArgs e )
		{
			try
			{
				var setting_id = e.CurrentSetting.Id;
				if ( setting_id == INDIVIDUAL_NAME_FORMAT )
				{
					e.Context.LogDebugMessage( LogLevel.Details, "Getting all possible property names for Individual" );
					var property_names = ObjectPropertyInspector.GetObjectPlaceholderNames( typeof( Individual ) );
					// The chosen placeholders are wrapped in braces, joined by spaces and appended
					// to the current value without a separator. Picking familyName and givenName
					// appends "{familyName} {givenName}".
					if ( e.Context.FormTools.ShowChooseFromListForm( "Placeholder Names", "", property_names, null, true, out IEnumerable<string> selected_item_names, null, e.Context.OwnerWindow ) == ActionResult.Success )
						e.NewValue += String.Join( " ", selected_item_names.Select( item => $"{{{item}}}" ) );
				}
			}
			catch ( Exception ex )
			{
				e.Context.LogException( LogLevel.ErrorsAndWarnings, ex );
			}
		}

		public ActionResult FieldReturnsHiddenData( IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data )
		{
			returns_hidden_data = false;
			return ActionResult.Success;
		}

		public ActionResult GetKfiFieldType( IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type )
		{
			field_type = KfiFieldTypes.TextField;
			return ActionResult.Success;
		}

		/// <summary>
		/// Field values come from the same search as the browse action, so both fill the lists
		/// identically.
		/// </summary>
		public ActionResult GetFieldValues( IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values ) => ShowBrowseDialog( context, connection_settings, kfi_field_settings, display_values, hidden_values );

		public ActionResult ShowBrowseDialog( IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values )
		{
			try
			{
				// The GUID is checked before the lists are cleared, so a missing GUID leaves the
				// caller's lists untouched.
				if ( !_connector.GetAuthenticationGuid( context, connection_settings, out var authentication_guid ) )
					return ActionResult.Failure;
				display_values.Clear();
				hidden_values.Clear();
				var search_value = context.ReplacePlaceholders( kfi_field_settings[SEARCH_FOR_NUMBER].Value );
				var remove_duplicates = kfi_field_settings[REMOVE_DUPLICATES].Checked;
				// An empty search value is not an error: it returns Success with both lists
				// already cleared.
				if ( String.IsNullOrEmpty( search_value ) )
				{
					context.LogDebugMessage( LogLevel.Details, "Not performing ABN search, no search value was supplied" );
					return ActionResult.Success;
				}
				var abn_binding = new System.ServiceModel.BasicHttpBinding( System.ServiceModel.BasicHttpSecurityMode.Transport );
				var abn_endpoint_address = new System.ServiceModel.EndpointAddress( "https://abr.business.gov.au/abrxmlsearch/abrxmlsearch.asmx" );
				using ( var client = _connector.CreateServiceClient( context ) )
				{
					context.LogDebugMessage( LogLevel.Details, $"Executing ABR search: Method=SearchByABNv201408Async Value={search_value}" );
					// The async SOAP call is run on the thread pool and waited on, so this
					// synchronous method blocks until the service answers.
					var search_results = Task.Run( () => client.SearchByABNv201408Async( search_value, "N", authentication_guid ) ).GetAwaiter().GetResult();
					// The payload item is expected to be either a ResponseException or a
					// ResponseBusinessEntity201408, and any other type is reported as unexpected
					// below.
					var the_response = search_results.ABRPayloadSearchResults.response.Item;
					if ( the_response is ResponseException )
					{
						var the_exception = the_response as ResponseException;
						context.LogDebugMessage( LogLevel.Warnings, $"Search failed: Code='{the_exception.exceptionCode}' Description='{the_exception.exceptionDescription}'" );
						context.LogUserErrorMessage( $"Search for ABN '{search_value}' failed - {the_exception.exceptionDescription}" );
						return ActionResult.Failure;
					}
					if ( the_response is ResponseBusinessEntity201408 )
					{
						var business_entity = the_response as ResponseBusinessEntity201408;
						// Serialising the entity to XML lets a single XPath query find
						// organisationName elements wherever they are nested, with no need to walk
						// each typed property.
						using ( var xml_stream = new MemoryStream() )
						{
							context.LogDebugMessage( LogLevel.FunctionArguments, "Serialising item to XML for XPath query" );
							var xml_serializer = new XmlSerializer( business_entity.GetType() );
							xml_serializer.Serialize( xml_stream, business_entity );
							xml_stream.Flush();
							// Without rewinding, Load would start reading at the end of the stream
							// that Serialize just wrote.
							xml_stream.Position = 0;
							context.LogDebugMessage( LogLevel.FunctionArguments, $"Loading XML from stream" );
							var my_doc = new XmlDocument();
							my_doc.Load( xml_stream );
							// Namespace http://abr.business.gov.au/ABRXMLSearch
							var ns_mgr = new XmlNamespaceManager( my_doc.NameTable );
							// XPath 1.0 cannot match a default namespace without a prefix, so the
							// "abr" prefix must map to the namespace the serialiser wrote.
							ns_mgr.AddNamespace( "abr", "http://abr.business.gov.au/ABRXMLSearch/" );
							if ( kfi_field_settings[RETURN_ALL_NAMES].Checked )
							{
								context.LogDebugMessage( LogLevel.Details, $"Searching ABN entity for all names" );
								// Every organisationName element in the entity is returned, in
								// document order, whatever parent it sits under.
								foreach ( XmlNode item in my_doc.DocumentElement.SelectNodes( "//abr:organisationName", ns_mgr ) )
								{
									var v = item.InnerText;
									context.LogDebugMessage( LogLevel.Details, $"Found name: '{v}'" );
									// Duplicates are detected case-insensitively under the current
									// culture, so "ACME PTY LTD" and "Acme Pty Ltd" keep only the
									// first.
									if ( !remove_duplicates || !display_values.Contains( v, StringComparer.CurrentCultureIgnoreCase ) )
										display_values.Add( v );
								}
								// Only when the entity type code is "IND" are Individual items
								// formatted as names. Each one goes through the same duplicate
								// check as the organisation names.
								if ( business_entity.entityType?.entityTypeCode == "IND" )
								{
									var placeholder_replacer = new ObjectPlaceholderReplacer( context );
									foreach ( var item in business_entity.Items )
									{
										if ( item is Individual individual )
										{
											var v = placeholder_replacer.ReplacePlaceholders( kfi_field_settings[INDIVIDUAL_NAME_FORMAT].Value ?? "", individual );
											// A blank trailing placeholder leaves a trailing
											// space, for example "Smith, Jo " when otherGivenName
											// is empty, and trimming removes it.
											v = v.TrimEnd();
											context.LogDebugMessage( LogLevel.Details, $"Found name: '{v}'" );
											if ( !remove_duplicates || !display_values.Contains( v, StringComparer.CurrentCultureIgnoreCase ) )
												display_values.Add( v );
										}
									}
								}
							}
							else
							{
								context.LogDebugMessage( LogLevel.Details, $"Searching ABN entity for main name" );
								// The union returns its matches in document order, so the first
								// match is whichever of the two elements appears first in the XML.
								var v = my_doc.DocumentElement.SelectNodes( "//abr:mainName/abr:organisationName|//abr:mainTradingName/abr:organisationName", ns_mgr );
								// If neither element exists, the list stays empty and the search
								// still returns Success.
								if ( v.Count > 0 )
								{
									var name = v[0].InnerText;
									context.LogDebugMessage( LogLevel.Details, $"Found name: '{name}'" );
									display_values.Add( name );
								}
							}
						}
						// Only display_values is filled, and hidden_values stays empty after the
						// Clear above.
						return ActionResult.Success;
					}
					else
					{
						context.LogDebugMessage( LogLevel.Warnings, $"Unexpected response type: {the_response.GetType().Name}" );
						context.LogUserErrorMessage( $"Search for ABN '{search_value}' encountered an unexpected response type" );
						return ActionResult.Failure;
					}
				}
			}
			catch ( Exception ex )
			{
				// Any exception, including a failure of the service call, is logged and shown to
				// the user as a Failure result instead of being rethrown.
				context.LogException( LogLevel.ErrorsAndWarnings, ex );
				context.LogUserErrorMessage( $"ShowBrowseDialog Ex: {ex.Message}" );
				return ActionResult.Failure;
			}
		}
	}
}
