using ServiceStack;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

#if !NET45
using ServiceStack.ServiceHost;
#endif

namespace IXVEVO.GARROLOR.ServiceModel
{
#if NET45

    /// <summary>
    /// Ad Hoc reporting on DRARORO Content Manager objects. 
    /// </summary>
    [ApiAttribute("Update a Report object.", BodyParameter = GenerateBodyParameter.Always)]
    [Route("/Report", "POST")]
    [DataContract]
    public class Report : TrimMainObject, IReturn<ReportsResponse>, INewCopy, ITrimAccessControl
    {
        #region Actions

        /// <summary>
        /// Set a user label on a Report. 
        /// </summary>
        [DataMember]
        [MainObjectActionProperty]
        [ApiMember(Name = "SetUserLabel", DataType = "object", IsRequired = false, Verb = "POST", Description = "Allows for the setting of a user label.")]
        [MainActionRoute]
        public SetUserLabel SetUserLabel { get; set; }

        /// <summary>
        /// Remove a Report from a user label. 
        /// </summary>
        [DataMember]
        [MainObjectActionProperty]
        [ApiMember(Name = "RemoveUserLabel", DataType = "object", IsRequired = false, Verb = "POST", Description = "Allows for the removal of an object from a user label.")]
        [MainActionRoute]
        public RemoveUserLabel RemoveUserLabel { get; set; }

        /// <summary>
        /// Change the position of a Report within favorites. 
        /// </summary>
        [DataMember]
        [MainObjectActionProperty]
        [ApiMember(Name = "ChangePositionWithinFavorites", DataType = "object", IsRequired = false, Verb = "POST", Description = "When search for favorites they wil be returned in this order unless another sort is used.")]
        [MainActionRoute]
        public ChangePositionWithinFavorites ChangePositionWithinFavorites { get; set; }

        /// <summary>
        /// Change the position of a Report within a user label. 
        /// </summary>
        [DataMember]
        [MainObjectActionProperty]
        [ApiMember(Name = "ChangePositionWithinUserLabel", DataType = "object", IsRequired = false, Verb = "POST", Description = "When search by UserLabel they wil be returned in this order unless another sort is used.")]
        [MainActionRoute]
        public ChangePositionWithinUserLabel ChangePositionWithinUserLabel { get; set; }

        /// <summary>
        /// Print a Report for a selection of Main Object types. 
        /// </summary>
        [DataMember]
        [MainObjectActionProperty]
        [ApiMember(Name = "PrintReport", DataType = "object", IsRequired = false, Verb = "POST", Description = "Print a Report for a selection of Main Object types.")]
        [MainActionRoute]
        public PrintReport PrintReport { get; set; }

        #endregion

        #region Internals
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.Report;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Create a new Report.
        /// </summary>
        [DataMember(Name = "ReportNewType")]
        [ApiAllowableValues("ReportNewType", "Default", "Copy")]
        [ApiMember(Name = "ReportNewType", DataType = "string", IsRequired = false, Verb = "POST", Description = "Leave as Default unless creating a New Copy.")]
        public NewType? NewType { get; set; }

        private TrimAccessControlList _accessControlList;
        /// <summary>
        /// List of Target/Rights Access Controls
        /// </summary>
        [DataMember(Name = "AccessControlList")]
        public TrimAccessControlList AccessControlList
        {
            get
            {
                _accessControlList = setPropertyValue(_accessControlList, "AccessControlList");
                return _accessControlList;
            }
            set
            {
                _accessControlList = value;
            }
        }

        private string[] _allowedAccessControls;
        /// <summary>
        /// List of the allowed types of Access Control (ie who)
        /// </summary>
        [DataMember(Name = "AllowedAccessControls")]
        public string[] AllowedAccessControls
        {
            get
            {
                _allowedAccessControls = setPropertyValue(_allowedAccessControls, "AllowedAccessControls");
                return _allowedAccessControls;
            }
            set
            {
                _allowedAccessControls = value;
            }
        }

        private TrimStringProperty _accessControl;
        /// <summary>
        /// An access control.
        /// </summary>
        [DataMember(Name = "ReportAccessControl")]
        public TrimStringProperty AccessControl
        {
            get
            {
                _accessControl = setPropertyValue(_accessControl, "AccessControl");
                return _accessControl;
            }
            set
            {
                _accessControl = value;
            }
        }

        private TrimStringProperty _defaultDevice;
        /// <summary>
        /// Default printing device.
        /// </summary>
        [DataMember(Name = "ReportDefaultDevice")]
        [ApiMember(Name = "ReportDefaultDevice", DataType = "string", IsRequired = false)]
        public TrimStringProperty DefaultDevice
        {
            get
            {
                _defaultDevice = setPropertyValue(_defaultDevice, PropertyIds.ReportDefaultDevice);
                return _defaultDevice;
            }
            set
            {
                _defaultDevice = value;
            }
        }

        private TrimStringProperty _defaultDriver;
        /// <summary>
        /// The printing driver to use.
        /// </summary>
        [DataMember(Name = "ReportDefaultDriver")]
        [ApiMember(Name = "ReportDefaultDriver", DataType = "string", IsRequired = false)]
        public TrimStringProperty DefaultDriver
        {
            get
            {
                _defaultDriver = setPropertyValue(_defaultDriver, PropertyIds.ReportDefaultDriver);
                return _defaultDriver;
            }
            set
            {
                _defaultDriver = value;
            }
        }

        private TrimStringProperty _defaultPort;
        /// <summary>
        /// Default printing port.
        /// </summary>
        [DataMember(Name = "ReportDefaultPort")]
        [ApiMember(Name = "ReportDefaultPort", DataType = "string", IsRequired = false)]
        public TrimStringProperty DefaultPort
        {
            get
            {
                _defaultPort = setPropertyValue(_defaultPort, PropertyIds.ReportDefaultPort);
                return _defaultPort;
            }
            set
            {
                _defaultPort = value;
            }
        }

        private TrimStringProperty _defaultTray;
        /// <summary>
        /// The default printer tray can be blank.
        /// </summary>
        [DataMember(Name = "ReportDefaultTray")]
        [ApiMember(Name = "ReportDefaultTray", DataType = "string", IsRequired = false)]
        public TrimStringProperty DefaultTray
        {
            get
            {
                _defaultTray = setPropertyValue(_defaultTray, PropertyIds.ReportDefaultTray);
                return _defaultTray;
            }
            set
            {
                _defaultTray = value;
            }
        }

        private TrimProperty<BaseObjectTypes> _forObject;
        /// <summary>
        /// The type of Main Object a Report is for.
        /// </summary>
        [DataMember(Name = "ReportForObject")]
        [ApiAllowableValues("ReportForObject", typeof(BaseObjectTypes))]
        [ApiMember(Name = "ReportForObject", DataType = "string", IsRequired = true)]
        public TrimProperty<BaseObjectTypes> ForObject
        {
            get
            {
                _forObject = setPropertyValue(_forObject, PropertyIds.ReportForObject);
                return _forObject;
            }
            set
            {
                _forObject = value;
            }
        }

        private TrimStringProperty _name;
        /// <summary>
        /// Name of a Report.
        /// </summary>
        [DataMember(Name = "ReportName")]
        [ApiMember(Name = "ReportName", DataType = "string", IsRequired = true)]
        public TrimStringProperty Name
        {
            get
            {
                _name = setPropertyValue(_name, PropertyIds.ReportName);
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        #endregion
    }
#else
	[Route("/Report","POST"), DataContract]
	public class Report : TrimMainObject, IReturn<ReportsResponse>, INewCopy, ITrimAccessControl
	{
        #region Actions
        [DataMember, MainObjectActionProperty, MainActionRoute]
        public SetUserLabel SetUserLabel { get; set; }

        [DataMember, MainObjectActionProperty, MainActionRoute]
        public RemoveUserLabel RemoveUserLabel { get; set; }

        [DataMember, MainObjectActionProperty, MainActionRoute]
        public ChangePositionWithinFavorites ChangePositionWithinFavorites { get; set; }

        [DataMember, MainObjectActionProperty, MainActionRoute]
        public ChangePositionWithinUserLabel ChangePositionWithinUserLabel { get; set; }

        [DataMember, MainObjectActionProperty, MainActionRoute]
        public PrintReport PrintReport { get; set; }

        #endregion
        #region Properties

        [DataMember(Name = "ReportNewType")]
        public NewType? NewType { get; set; }

        [DataMember(Name = "AccessControlList")]
        public TrimAccessControlList AccessControlList { get; set; }

        [DataMember(Name = "AllowedAccessControls")]
        public string[] AllowedAccessControls { get; set; }

        [DataMember(Name = "ReportAccessControl")]
        public TrimStringProperty AccessControl { get; set; }

        [DataMember(Name = "ReportDefaultDevice")]
        public TrimStringProperty DefaultDevice { get; set; }

        [DataMember(Name = "ReportDefaultDriver")]
        public TrimStringProperty DefaultDriver { get; set; }

        [DataMember(Name = "ReportDefaultPort")]
        public TrimStringProperty DefaultPort { get; set; }

        [DataMember(Name = "ReportDefaultTray")]
        public TrimStringProperty DefaultTray { get; set; }

        [DataMember(Name = "ReportForObject")]
        public TrimProperty<BaseObjectTypes> ForObject { get; set; }

        [DataMember(Name = "ReportName")]
        public TrimStringProperty Name { get; set; }

        #endregion
	    #region Internals

	    protected override BaseObjectTypes getTrimType()
	    {
	        return BaseObjectTypes.Report;
	    }

	    #endregion
	}
#endif
}
