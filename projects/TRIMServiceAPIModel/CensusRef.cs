/*
 * Describes a census as a serializable main object built on TrimMainObjectRef, with a name, start
 * and end dates, an in-progress flag and three record counts. getTrimType names
 * BaseObjectTypes.Census. Each getter passes its backing field and PropertyIds key to the
 * inherited setPropertyValue, stores the result and returns it, and each setter writes the field
 * directly. Only Name and StartDate are documented for every verb and marked required, and every
 * other member is GET-only in the ApiMember metadata.
 */
using IXVEVO.GARROLOR.Service;
using ServiceStack;
using System.Runtime.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [DataContract]
    public class CensusRef : TrimMainObjectRef
    {

        /// <summary>
        /// Identifies this reference to the base class as BaseObjectTypes.Census.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.Census;
        }

        TrimDateTime _endDate;
        /// <summary>
        /// EndDate is GET-only and optional, while StartDate below is required and listed for every
        /// verb, so clients supply the start but only read the end.
        /// </summary>
        [DataMember(Name = "CensusEndDate")]
        [ApiMember(Name = "CensusEndDate", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime EndDate
        {
            get
            {
                _endDate = base.setPropertyValue(_endDate, PropertyIds.CensusEndDate);
                return _endDate;
            }
            set { _endDate = value; }
        }
        TrimProperty<bool> _inProgress;
        /// <summary>
        /// InProgress is a read-side boolean in the metadata, with Verb = "GET".
        /// </summary>
        [DataMember(Name = "CensusInProgress")]
        [ApiMember(Name = "CensusInProgress", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> InProgress
        {
            get
            {
                _inProgress = base.setPropertyValue(_inProgress, PropertyIds.CensusInProgress);
                return _inProgress;
            }
            set { _inProgress = value; }
        }
        TrimStringProperty _name;
        [DataMember(Name = "CensusName")]
        [ApiMember(Name = "CensusName", DataType = "string", IsRequired = true)]
        public TrimStringProperty Name
        {
            get
            {
                _name = base.setPropertyValue(_name, PropertyIds.CensusName);
                return _name;
            }
            set { _name = value; }
        }
        TrimProperty<long> _recordsEnd;
        /// <summary>
        /// The record counts wrap long, yet they are documented with DataType "integer"; all three
        /// are GET-only.
        /// </summary>
        [DataMember(Name = "CensusRecordsEnd")]
        [ApiMember(Name = "CensusRecordsEnd", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<long> RecordsEnd
        {
            get
            {
                _recordsEnd = base.setPropertyValue(_recordsEnd, PropertyIds.CensusRecordsEnd);
                return _recordsEnd;
            }
            set { _recordsEnd = value; }
        }
        TrimProperty<long> _recordsMissing;
        [DataMember(Name = "CensusRecordsMissing")]
        [ApiMember(Name = "CensusRecordsMissing", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<long> RecordsMissing
        {
            get
            {
                _recordsMissing = base.setPropertyValue(_recordsMissing, PropertyIds.CensusRecordsMissing);
                return _recordsMissing;
            }
            set { _recordsMissing = value; }
        }
        TrimProperty<long> _recordsStart;
        [DataMember(Name = "CensusRecordsStart")]
        [ApiMember(Name = "CensusRecordsStart", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<long> RecordsStart
        {
            get
            {
                _recordsStart = base.setPropertyValue(_recordsStart, PropertyIds.CensusRecordsStart);
                return _recordsStart;
            }
            set { _recordsStart = value; }
        }
        TrimDateTime _startDate;
        [DataMember(Name = "CensusStartDate")]
        [ApiMember(Name = "CensusStartDate", DataType = "object", IsRequired = true)]
        public TrimDateTime StartDate
        {
            get
            {
                _startDate = base.setPropertyValue(_startDate, PropertyIds.CensusStartDate);
                return _startDate;
            }
            set { _startDate = value; }
        }

    }


}
