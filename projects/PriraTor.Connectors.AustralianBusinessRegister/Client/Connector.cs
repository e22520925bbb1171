/*
 * Defines the ABR connector: its identity, the single connection setting holding the
 * authentication GUID, and the registration of three action providers. Each provider gets this
 * instance, and calls back into it for the GUID check and for a SOAP client that uses HTTPS
 * transport security. The lifecycle hooks do nothing and always return Success.
 */
using PriraTor.Connectors.AustralianBusinessRegister.AbrXmlSearch;
using PriraTor.Connectors.AustralianBusinessRegister.Client.Actions;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.ServiceModel;

namespace PriraTor.Connectors.AustralianBusinessRegister.Client
{
	public class Connector : IConnector
	{
		const string AUTHENTICATION_GUID = "AuthenticationGuid";

		public string Id => "AustralianBusinessRegister";

		public string DisplayName => "Australian Business Register";

		public string Description => "Australian Business Register";

		public string DocumentationPath => "";

		/// <summary>
		/// Each factory captures this connector, so every provider instance shares its settings
		/// helpers and client factory.
		/// </summary>
		public void RegisterActions( IBasicContext context, IConnectorActions actions )
		{
			actions.RegsiterType<IKfiBrowse, AbnDetailsLookupProvider>( () => new AbnDetailsLookupProvider( this ) );
			actions.RegsiterType<IKfiBrowse, AdvancedAbnLookupProvider>( () => new AdvancedAbnLookupProvider( this ) );
			actions.RegsiterType<IValidation, AbnValidationProvider>( () => new AbnValidationProvider( this ) );
		}

		/// <summary>
		/// The GUID is stored as a password setting; GetAuthenticationGuid reads it back under the
		/// same key.
		/// </summary>
		public bool SettingDefinitions( IContext context, ISettings setting_definitions )
		{
			setting_definitions.AddPasswordSetting( AUTHENTICATION_GUID, "Authentication GUID", "Enter your authentication GUID (requires registration at https://abr.business.gov.au/Tools/WebServices)" );
			return true;
		}

		/// <summary>
		/// The out value is set even when it is empty. Callers must therefore rely on the return
		/// value, which is false for a null or empty GUID after a warning and a user error have
		/// been logged.
		/// </summary>
		internal bool GetAuthenticationGuid( IContext context, ISettings connection_settings, out string authentication_guid )
		{
			authentication_guid = connection_settings[AUTHENTICATION_GUID].Value;
			if ( !String.IsNullOrEmpty( connection_settings[AUTHENTICATION_GUID].Value ) )
				return true;
			context.LogDebugMessage( LogLevel.Warnings, "A valid Authentication GUID is required" );
			context.LogUserErrorMessage( "A valid Authentication GUID is required" );
			return false;
		}

		/// <summary>
		/// A new client is built on each call, and the caller owns it and must dispose it, as
		/// ShowBrowseDialog does with a using block.
		/// </summary>
		internal ABRXMLSearchSoapClient CreateServiceClient( IContext context )
		{
			var abn_binding = new System.ServiceModel.BasicHttpBinding( System.ServiceModel.BasicHttpSecurityMode.Transport );
			var abn_endpoint_address = new System.ServiceModel.EndpointAddress( "https://abr.business.gov.au/abrxmlsearch/abrxmlsearch.asmx" );
			return new ABRXMLSearchSoapClient( abn_binding, abn_endpoint_address );
		}

		public ActionResult Heartbeat( IBasicContext context ) => ActionResult.Success;

		public ActionResult Load( IBasicContext context, IServiceCollection service_collection ) => ActionResult.Success;

		public ActionResult Unload( IBasicContext context ) => ActionResult.Success;
	}
}
