using System;
using System.Runtime.Serialization;
using ServiceStack;
namespace IXVEVO.GARROLOR.ServiceModel
{
	/// <summary>
	/// This client side TRIM object represents the TRIM report entity. 
	/// </summary>
	[ DataContract ]
	public class ReportRef : TrimMainObjectRef
	{
		/// <summary>
		/// Gets the TRIM base object type.
		/// </summary>
		/// <returns>TRIM object type(s).</returns>
		protected override BaseObjectTypes getTrimType () 
		{
			// The object type has to match the report entity so that the base object routes
			// requests correctly.
			return BaseObjectTypes.Report;
		}

		TrimAccessControlList _accessControlList;

		/// <summary>
		/// AccessControlList has no ApiMember, so it stays serialized but is left out of the API
		/// documentation.
		/// </summary>
		[ DataMember ( Name = "AccessControlList" ) ]
		public TrimAccessControlList AccessControlList {
			// The lookup here uses the string key "AccessControlList" and not a PropertyIds value,
			// so this name must match the key in the shared state.
			get { _accessControlList = setPropertyValue < TrimAccessControlList > ( _accessControlList, "AccessControlList" ); return _accessControlList; } 
			set { _accessControlList = value; }
		}

		string[] _allowedAccessControls;

		[ DataMember ( Name = "AllowedAccessControls" ) ]
		public string[] AllowedAccessControls {
			// setPropertyValue is generic, so a plain string array is read the same way as the
			// wrapped property types.
			get { _allowedAccessControls = setPropertyValue < string[] > ( _allowedAccessControls, "AllowedAccessControls" ); return _allowedAccessControls; } 
			set { _allowedAccessControls = value; }
		}

		TrimStringProperty _accessControl;

		/// <summary>
		/// The wire name "ReportAccessControl" differs from the state key "AccessControl" in the
		/// getter; keep both when renaming.
		/// </summary>
		[ DataMember ( Name = "ReportAccessControl" ) ]
		public TrimStringProperty AccessControl {
			get { _accessControl = setPropertyValue < TrimStringProperty > ( _accessControl, "AccessControl" ); return _accessControl; } 
			set { _accessControl = value; }
		}

		TrimStringProperty _defaultDevice;

		/// <summary>
		///		Gets or sets the default printer device for the current report.
		/// </summary>
		/// <remarks>You can clear the default device by setting this property to empty.</remarks>
		/// <exception cref="TrimException">Thrown if set to an empty string and the report is Mandatory (AttemptToPassNullOrEmptyArgument).</exception>.
		/// <remarks>The initial default value of this property is empty.</remarks>
		[ApiMember ( Name = "ReportDefaultDevice", DataType = "string", IsRequired = false ) ]
		[ DataMember ( Name = "ReportDefaultDevice" ) ]
		public TrimStringProperty DefaultDevice {
			// By the documentation, setting this to empty clears the device, but that is refused
			// for a Mandatory report; the same holds for driver, port and tray.
			get { _defaultDevice = setPropertyValue < TrimStringProperty > ( _defaultDevice, PropertyIds.ReportDefaultDevice); return _defaultDevice; }
			set { _defaultDevice = value; }
		}

		TrimStringProperty _defaultDriver;

		/// <summary>
		///		Gets or sets the default printer driver for the current report.
		/// </summary>
		/// <remarks>You can clear the default driver by setting this property to empty.</remarks>
		/// <exception cref="TrimException">Thrown if set to an empty string and the report is Mandatory (AttemptToPassNullOrEmptyArgument).</exception>.
		/// <remarks>The initial default value of this property is empty.</remarks>
		[ApiMember ( Name = "ReportDefaultDriver", DataType = "string", IsRequired = false ) ]
		[ DataMember ( Name = "ReportDefaultDriver" ) ]
		public TrimStringProperty DefaultDriver {
			get { _defaultDriver = setPropertyValue < TrimStringProperty > ( _defaultDriver, PropertyIds.ReportDefaultDriver); return _defaultDriver; }
			set { _defaultDriver = value; }
		}

		TrimStringProperty _defaultPort;

		/// <summary>
		///		Gets or sets the default printer port for the current report.
		/// </summary>
		/// <remarks>You can clear the default port by setting this property to empty.</remarks>
		/// <exception cref="TrimException">Thrown if set to an empty string and the report is Mandatory (AttemptToPassNullOrEmptyArgument).</exception>.
		/// <remarks>The initial default value of this property is empty.</remarks>
		[ApiMember ( Name = "ReportDefaultPort", DataType = "string", IsRequired = false ) ]
		[ DataMember ( Name = "ReportDefaultPort" ) ]
		public TrimStringProperty DefaultPort {
			get { _defaultPort = setPropertyValue < TrimStringProperty > ( _defaultPort, PropertyIds.ReportDefaultPort); return _defaultPort; }
			set { _defaultPort = value; }
		}

		TrimStringProperty _defaultTray;

		/// <summary>
		///		Gets or sets the default printer tray for the current report.
		/// </summary>
		/// <remarks>You can clear the default tray by setting this property to empty.</remarks>
		/// <exception cref="TrimException">Thrown if set to an empty string and the report is Mandatory (AttemptToPassNullOrEmptyArgument).</exception>.
		/// <remarks>The initial default value of this property is empty.</remarks>
		[ApiMember ( Name = "ReportDefaultTray", DataType = "string", IsRequired = false ) ]
		[ DataMember ( Name = "ReportDefaultTray" ) ]
		public TrimStringProperty DefaultTray {
			get { _defaultTray = setPropertyValue < TrimStringProperty > ( _defaultTray, PropertyIds.ReportDefaultTray); return _defaultTray; }
			set { _defaultTray = value; }
		}

		TrimProperty<BaseObjectTypes> _forObject;

		/// <summary>
		///		Gets or sets the Object type this report applies to.
		/// </summary>
		[ApiMember ( Name = "ReportForObject", DataType = "string", IsRequired = true ) ]
		[ DataMember ( Name = "ReportForObject" ) ]
		[ApiAllowableValues ( "ReportForObject", typeof(BaseObjectTypes))]
		public TrimProperty<BaseObjectTypes> ForObject {
			// ForObject is marked IsRequired, so a report is not complete until the object type it
			// applies to is set.
			get { _forObject = setPropertyValue < TrimProperty<BaseObjectTypes> > ( _forObject, PropertyIds.ReportForObject); return _forObject; }
			set { _forObject = value; }
		}

		TrimStringProperty _name;

		/// <summary>
		///		Gets or sets the name of the report.
		/// </summary>
		[ApiMember ( Name = "ReportName", DataType = "string", IsRequired = true ) ]
		[ DataMember ( Name = "ReportName" ) ]
		public TrimStringProperty Name {
			// Name is required as well; together with ForObject it is the minimum a new report
			// needs.
			get { _name = setPropertyValue < TrimStringProperty > ( _name, PropertyIds.ReportName); return _name; }
			set { _name = value; }
		}
	}
}
