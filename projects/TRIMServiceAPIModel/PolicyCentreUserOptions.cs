/*
 * Defines the POST /UserOptions/PolicyCentre request, answered with a UserOptionsResponse,
 * carrying ten options wrapped in Trim property types. Every getter passes its backing field and
 * the matching PropertyIds value to setPropertyValue and stores the result back in the field
 * before returning it, so a read can replace what was stored. Setters store the given object
 * directly. Fields start null, and the wire uses the prefixed DataMember names rather than the C#
 * property names.
 */
using System.Runtime.Serialization;
using ServiceStack;


namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// With [DataContract] in place, only members marked [DataMember] are serialized, under the
    /// names given there.
    /// </summary>
    [DataContract]
    [Route("/UserOptions/PolicyCentre", "POST")]
    [Api("Update PolicyCentre", BodyParameter = 0)]
    public class PolicyCentreUserOptions : IUserOptions, IReturn<UserOptionsResponse>
    {

        /// <summary>
        /// IsRequired here is API metadata only; the DataMember attribute does not set IsRequired,
        /// so a missing value still deserializes as null.
        /// </summary>
        [ApiMember(Name = "PolicyCentreUserOptionsAuthenticationURL", DataType = "string", IsRequired = true)]
        [DataMember(Name = "PolicyCentreUserOptionsAuthenticationURL")]
        public TrimStringProperty AuthenticationURL
        {
            get 
            {
                // The field is reassigned so that whatever setPropertyValue returns for this
                // property id is kept for later reads as well as returned now.
                _authenticationURL = this.setPropertyValue(_authenticationURL, PropertyIds.PolicyCentreUserOptionsAuthenticationURL);
                return _authenticationURL; 
            }
            // Assigning bypasses setPropertyValue; the next read still passes the assigned object
            // through it.
            set { _authenticationURL = value; }
        }
        /// <summary>
        /// Null until set or first read, so the first getter call hands setPropertyValue a null
        /// field.
        /// </summary>
        private TrimStringProperty _authenticationURL = null;

        [ApiMember(Name = "PolicyCentreUserOptionsClientID", DataType = "string", IsRequired = true)]
        [DataMember(Name = "PolicyCentreUserOptionsClientID")]
        public TrimStringProperty ClientID
        {
            get 
            {
                _clientID = this.setPropertyValue(_clientID, PropertyIds.PolicyCentreUserOptionsClientID);
                return _clientID; 
            }
            set { _clientID = value; }
        }
        private TrimStringProperty _clientID = null;

        /// <summary>
        /// Unlike the URL, client and tenant options, this one is documented as optional.
        /// </summary>
        [ApiMember(Name = "PolicyCentreUserOptionsClientSecretAES", DataType = "string", IsRequired = false)]
        [DataMember(Name = "PolicyCentreUserOptionsClientSecretAES")]
        public TrimStringProperty ClientSecretAES
        {
            get 
            {
                _clientSecretAES = this.setPropertyValue(_clientSecretAES, PropertyIds.PolicyCentreUserOptionsClientSecretAES);
                return _clientSecretAES; 
            }
            set { _clientSecretAES = value; }
        }
        private TrimStringProperty _clientSecretAES = null;

        [ApiMember(Name = "PolicyCentreUserOptionsCreateClassifications", DataType = "boolean", IsRequired = false)]
        [DataMember(Name = "PolicyCentreUserOptionsCreateClassifications")]
        public TrimProperty<bool> CreateClassifications
        {
            get 
            {
                _createClassifications = this.setPropertyValue(_createClassifications, PropertyIds.PolicyCentreUserOptionsCreateClassifications);
                return _createClassifications; 
            }
            set { _createClassifications = value; }
        }
        private TrimProperty<bool> _createClassifications = null;

        /// <summary>
        /// Documented as "object" because the member is a TrimDateTime wrapper rather than a plain
        /// string or number.
        /// </summary>
        [ApiMember(Name = "PolicyCentreUserOptionsDateLastRun", DataType = "object", IsRequired = false)]
        [DataMember(Name = "PolicyCentreUserOptionsDateLastRun")]
        public TrimDateTime DateLastRun
        {
            get 
            {
                _dateLastRun = this.setPropertyValue(_dateLastRun, PropertyIds.PolicyCentreUserOptionsDateLastRun);
                return _dateLastRun; 
            }
            set { _dateLastRun = value; }
        }
        private TrimDateTime _dateLastRun = null;

        [ApiMember(Name = "PolicyCentreUserOptionsDiagnosticLogging", DataType = "boolean", IsRequired = false)]
        [DataMember(Name = "PolicyCentreUserOptionsDiagnosticLogging")]
        public TrimProperty<bool> DiagnosticLogging
        {
            get 
            {
                _diagnosticLogging = this.setPropertyValue(_diagnosticLogging, PropertyIds.PolicyCentreUserOptionsDiagnosticLogging);
                return _diagnosticLogging; 
            }
            set { _diagnosticLogging = value; }
        }
        private TrimProperty<bool> _diagnosticLogging = null;

        /// <summary>
        /// The ApiMember type is "integer", but the member is a TrimProperty&lt;int&gt; wrapper; a
        /// null field means no value was sent.
        /// </summary>
        [ApiMember(Name = "PolicyCentreUserOptionsPageSize", DataType = "integer", IsRequired = false)]
        [DataMember(Name = "PolicyCentreUserOptionsPageSize")]
        public TrimProperty<int> PageSize
        {
            get 
            {
                _pageSize = this.setPropertyValue(_pageSize, PropertyIds.PolicyCentreUserOptionsPageSize);
                return _pageSize; 
            }
            set { _pageSize = value; }
        }
        private TrimProperty<int> _pageSize = null;

        [ApiMember(Name = "PolicyCentreUserOptionsRunForever", DataType = "boolean", IsRequired = false)]
        [DataMember(Name = "PolicyCentreUserOptionsRunForever")]
        public TrimProperty<bool> RunForever
        {
            get 
            {
                _runForever = this.setPropertyValue(_runForever, PropertyIds.PolicyCentreUserOptionsRunForever);
                return _runForever; 
            }
            set { _runForever = value; }
        }
        private TrimProperty<bool> _runForever = null;

        /// <summary>
        /// Same getter pattern as the others; only the PropertyIds value differs, and mixing up ids
        /// would link one option to another's id.
        /// </summary>
        [ApiMember(Name = "PolicyCentreUserOptionsSynchronizationInterval", DataType = "integer", IsRequired = false)]
        [DataMember(Name = "PolicyCentreUserOptionsSynchronizationInterval")]
        public TrimProperty<int> SynchronizationInterval
        {
            get 
            {
                _synchronizationInterval = this.setPropertyValue(_synchronizationInterval, PropertyIds.PolicyCentreUserOptionsSynchronizationInterval);
                return _synchronizationInterval; 
            }
            set { _synchronizationInterval = value; }
        }
        private TrimProperty<int> _synchronizationInterval = null;

        /// <summary>
        /// The third option documented as required, along with AuthenticationURL and ClientID.
        /// </summary>
        [ApiMember(Name = "PolicyCentreUserOptionsTenantID", DataType = "string", IsRequired = true)]
        [DataMember(Name = "PolicyCentreUserOptionsTenantID")]
        public TrimStringProperty TenantID
        {
            get 
            {
                _tenantID = this.setPropertyValue(_tenantID, PropertyIds.PolicyCentreUserOptionsTenantID);
                return _tenantID; 
            }
            set { _tenantID = value; }
        }
        private TrimStringProperty _tenantID = null;
    }
}
