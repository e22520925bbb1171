/*
 * Defines the request and data contract for an OriginHistory object, which ServiceStack exposes as
 * a POST to /OriginHistory with OriginHistorysResponse as the reply type. Each property is backed
 * by a private field. Its getter passes that field and a property key to the inherited
 * setPropertyValue, stores whatever comes back in the field, and then returns it. Setters only
 * assign the field. The getTrimType override tells the base class which object type this is.
 * Serialized names come from the DataMember attributes, which carry an OriginHistory prefix, not
 * from the C# property names.
 */
using IXVEVO.GARROLOR.ServiceModel;
using ServiceStack;
using System.Runtime.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Update a OriginHistory object.
    /// </summary>
    [Route("/OriginHistory", "POST")]
    [ApiAttribute("Update a OriginHistory object.", BodyParameter = GenerateBodyParameter.Always)]
    [DataContract]
    public class OriginHistory : TrimMainObject, IReturn<OriginHistorysResponse>
    {
        /// <summary>
        /// Backing field for BulkLoaderIsRunning, declared apart from the group of fields further
        /// down.
        /// </summary>
        private BooleanWithReason _bulkLoaderIsRunning;

        /// <summary>
        /// Unlike the other properties, this one has no ApiMember attribute. Its getter keys
        /// setPropertyValue with the literal string "BulkLoaderIsRunning" rather than a PropertyIds
        /// value.
        /// </summary>
        [DataMember(Name = "BulkLoaderIsRunning")]
        public BooleanWithReason BulkLoaderIsRunning
        {
            get
            {
                // Writing the result back into the field means the next read passes the value from
                // this call, not the value originally assigned.
                _bulkLoaderIsRunning = setPropertyValue<BooleanWithReason>(_bulkLoaderIsRunning, "BulkLoaderIsRunning");
                return _bulkLoaderIsRunning;
            }
            set { _bulkLoaderIsRunning = value; }
        }

        /// <summary>
        /// Overrides the base class hook that reports which object type this instance represents,
        /// and it returns OriginHistory every time.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.OriginHistory;
        }
        /// <summary>
        /// Backing fields for the properties below. Each getter pairs its field with the
        /// PropertyIds member of matching name.
        /// </summary>
        private TrimDateTime _dateRun;
        private TrimProperty<long> _locationsCreated;
        private TrimProperty<long> _locationsInError;
        private TrimStringProperty _name;
        private OriginRef _origin;
        private TrimStringProperty _originLocationUsed;
        private TrimProperty<long> _recordsCreated;
        private TrimProperty<long> _recordsInError;
        private TrimProperty<long> _recordsUpdated;

        /// <summary>
        /// The ApiMember DataType values (object, integer, string) name the kind of value for the
        /// API metadata, while the C# type is a wrapper such as TrimDateTime or
        /// TrimProperty&lt;long&gt;.
        /// </summary>
        [ApiMember(Name = "OriginHistoryDateRun", DataType = "object", IsRequired = false, Verb = "GET")]
        [DataMember(Name = "OriginHistoryDateRun")]
        public TrimDateTime DateRun
        {
            get
            {
                // Same read pattern as BulkLoaderIsRunning, keyed by
                // PropertyIds.OriginHistoryDateRun instead of a string.
                _dateRun = setPropertyValue<TrimDateTime>(_dateRun, PropertyIds.OriginHistoryDateRun);
                return _dateRun;
            }
            set { _dateRun = value; }
        }

        [ApiMember(Name = "OriginHistoryLocationsCreated", DataType = "integer", IsRequired = false, Verb = "GET")]
        [DataMember(Name = "OriginHistoryLocationsCreated")]
        public TrimProperty<long> LocationsCreated
        {
            get
            {
                // The counts from here on are TrimProperty<long> wrappers, listed as integer in
                // the API metadata.
                _locationsCreated = setPropertyValue<TrimProperty<long>>(_locationsCreated, PropertyIds.OriginHistoryLocationsCreated);
                return _locationsCreated;
            }
            set { _locationsCreated = value; }
        }

        [ApiMember(Name = "OriginHistoryLocationsInError", DataType = "integer", IsRequired = false, Verb = "GET")]
        [DataMember(Name = "OriginHistoryLocationsInError")]
        public TrimProperty<long> LocationsInError
        {
            get
            {
                _locationsInError = setPropertyValue<TrimProperty<long>>(_locationsInError, PropertyIds.OriginHistoryLocationsInError);
                return _locationsInError;
            }
            set { _locationsInError = value; }
        }

        [ApiMember(Name = "OriginHistoryName", DataType = "string", IsRequired = false, Verb = "GET")]
        [DataMember(Name = "OriginHistoryName")]
        public TrimStringProperty Name
        {
            get
            {
                _name = setPropertyValue<TrimStringProperty>(_name, PropertyIds.OriginHistoryName);
                return _name;
            }
            set { _name = value; }
        }

        [ApiMember(Name = "OriginHistoryOrigin", DataType = "object", IsRequired = false, Verb = "GET")]
        [DataMember(Name = "OriginHistoryOrigin")]
        public OriginRef Origin
        {
            get
            {
                // Keyed by PropertyIds.OriginHistoryOrigin. The OriginRef held in the field is
                // replaced by whatever setPropertyValue returns on each read.
                _origin = setPropertyValue<OriginRef>(_origin, PropertyIds.OriginHistoryOrigin);
                return _origin;
            }
            set { _origin = value; }
        }

        [ApiMember(Name = "OriginHistoryOriginLocationUsed", DataType = "string", IsRequired = false, Verb = "GET")]
        [DataMember(Name = "OriginHistoryOriginLocationUsed")]
        public TrimStringProperty OriginLocationUsed
        {
            get
            {
                // The key is OriginHistoryOriginLocationUsed, so the serialized name differs from
                // the C# property name OriginLocationUsed.
                _originLocationUsed = setPropertyValue<TrimStringProperty>(_originLocationUsed, PropertyIds.OriginHistoryOriginLocationUsed);
                return _originLocationUsed;
            }
            set { _originLocationUsed = value; }
        }

        [ApiMember(Name = "OriginHistoryRecordsCreated", DataType = "integer", IsRequired = false, Verb = "GET")]
        [DataMember(Name = "OriginHistoryRecordsCreated")]
        public TrimProperty<long> RecordsCreated
        {
            get
            {
                _recordsCreated = setPropertyValue<TrimProperty<long>>(_recordsCreated, PropertyIds.OriginHistoryRecordsCreated);
                return _recordsCreated;
            }
            // A setter stores the given value as it is, null included. The next get still passes
            // that value through setPropertyValue, and the getter returns whatever that call
            // yields.
            set { _recordsCreated = value; }
        }

        [ApiMember(Name = "OriginHistoryRecordsInError", DataType = "integer", IsRequired = false, Verb = "GET")]
        [DataMember(Name = "OriginHistoryRecordsInError")]
        public TrimProperty<long> RecordsInError
        {
            get
            {
                _recordsInError = setPropertyValue<TrimProperty<long>>(_recordsInError, PropertyIds.OriginHistoryRecordsInError);
                return _recordsInError;
            }
            set { _recordsInError = value; }
        }

        [ApiMember(Name = "OriginHistoryRecordsUpdated", DataType = "integer", IsRequired = false, Verb = "GET")]
        [DataMember(Name = "OriginHistoryRecordsUpdated")]
        public TrimProperty<long> RecordsUpdated
        {
            get
            {
                // The last property follows the same pattern, so a new property needs a backing
                // field, a matching PropertyIds key in its getter, and both attributes to appear
                // in the contract.
                _recordsUpdated = setPropertyValue<TrimProperty<long>>(_recordsUpdated, PropertyIds.OriginHistoryRecordsUpdated);
                return _recordsUpdated;
            }
            set { _recordsUpdated = value; }
        }
    }
}
