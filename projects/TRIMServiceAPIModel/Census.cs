using System;
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Census is both a data model and the POST request body for /Census, and it returns a
    /// CensusCollectionResponse. CensusLocation, Name and StartDate are the required fields.
    /// </summary>
    [Route("/Census","POST")]
    [Api("Update a Census object.", BodyParameter = 0)]
    [DataContract()]
    public class Census : TrimMainObject,IReturn<CensusCollectionResponse>
    {

        #region built in actions

        /// <summary>
        /// This is the only supported way to finish a census. It sets EndDate to the nominated date
        /// and clears InProgress, and neither of those can be written directly.
        /// </summary>
        [DataMember]
        [MainObjectActionPropertyAttribute]
        [ApiMember(Name = "Complete", DataType = "object", IsRequired = false, Verb = "POST", Description = "Sets the census to completed status. The completion date is set to the nominated date.")]
        [MainActionRoute()]
        public Complete Complete {get;set;}



        
        #endregion



        /// <summary>
        /// This returns the type tag the base class uses to resolve the PropertyIds lookups below.
        /// </summary>
        protected override BaseObjectTypes getTrimType() {
                        return BaseObjectTypes.Census;

        }

        /// <summary>
        /// This is the home location of the records that the census counts. It is passed as a
        /// LocationRef and not as an embedded Location.
        /// </summary>
        private LocationRef _censusLocation;

        /// <summary>
        /// // Id to typeof = Location
		//BaseObjectTypes.Census
		//AccessControlType.Modify
		//PropertyRefTypes.Content
        //Question=Which is the home Location of the records to be effected by the census?
        //param_tip=eg: Mail Records, Registry Files, etc.
        //Title=Location
        //
        /// </summary>
        [DataMember(Name = "CensusCensusLocation")]
        [ApiMember(Name = "CensusCensusLocation", DataType = "object", IsRequired = true)]
        public LocationRef CensusLocation
        {
            get {
                this._censusLocation = this.setPropertyValue<LocationRef>(this._censusLocation, PropertyIds.CensusCensusLocation);
                return this._censusLocation;
            }
            set {
                this._censusLocation = value;
            }
        }

        /// <summary>
        /// This is read-only and empty until the Complete action runs.
        /// </summary>
        private TrimDateTime _endDate;

        /// <summary>
        /// // Id to typeof = DateTime
		//BaseObjectTypes.Census
		//AccessControlType.Read
		//PropertyRefTypes.Content
        //Question=When did the census completed?
        //param_tip=Read only. Use the Completed action to complete a census.
        //Title=Date completed
        //
        /// </summary>
        [DataMember(Name = "CensusEndDate")]
        [ApiMember(Name = "CensusEndDate", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime EndDate
        {
            get {
                this._endDate = this.setPropertyValue<TrimDateTime>(this._endDate, PropertyIds.CensusEndDate);
                return this._endDate;
            }
            set {
                this._endDate = value;
            }
        }

        private TrimProperty<bool> _inProgress;

        /// <summary>
        /// // Id to typeof = Boolean
		//BaseObjectTypes.Census
		//AccessControlType.Read
		//PropertyRefTypes.Content
        //Question=Is the census yet to be completed?
        //param_tip=Read-only. Is this census still underway.
        //Title=Progress
        //
        /// </summary>
        [DataMember(Name = "CensusInProgress")]
        [ApiMember(Name = "CensusInProgress", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> InProgress
        {
            get {
                this._inProgress = this.setPropertyValue<TrimProperty<bool>>(this._inProgress, PropertyIds.CensusInProgress);
                return this._inProgress;
            }
            set {
                this._inProgress = value;
            }
        }

        private TrimStringProperty _name;

        /// <summary>
        /// There is no documentation available for PropertyIds.CensusName.
        /// </summary>
        [DataMember(Name = "CensusName")]
        [ApiMember(Name = "CensusName", DataType = "string", IsRequired = true)]
        public TrimStringProperty Name
        {
            get {
                this._name = this.setPropertyValue<TrimStringProperty>(this._name, PropertyIds.CensusName);
                return this._name;
            }
            set {
                this._name = value;
            }
        }

        /// <summary>
        /// The three counts below are Int64 and read-only Info values filled in by the system.
        /// RecordsStart is the number of records on the start date, and RecordsEnd and
        /// RecordsMissing are the tallies when the census finishes.
        /// </summary>
        private TrimProperty<long> _recordsEnd;

        /// <summary>
        /// // Id to typeof = System.Int64
		//BaseObjectTypes.Census
		//AccessControlType.Read
		//PropertyRefTypes.Info
        //param_tip=Read only.
        //Title=End
        //
        /// </summary>
        [DataMember(Name = "CensusRecordsEnd")]
        [ApiMember(Name = "CensusRecordsEnd", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<long> RecordsEnd
        {
            get {
                this._recordsEnd = this.setPropertyValue<TrimProperty<long>>(this._recordsEnd, PropertyIds.CensusRecordsEnd);
                return this._recordsEnd;
            }
            set {
                this._recordsEnd = value;
            }
        }

        private TrimProperty<long> _recordsMissing;

        /// <summary>
        /// // Id to typeof = System.Int64
		//BaseObjectTypes.Census
		//AccessControlType.Read
		//PropertyRefTypes.Info
        //param_tip=Read only.
        //Title=Missing
        //
        /// </summary>
        [DataMember(Name = "CensusRecordsMissing")]
        [ApiMember(Name = "CensusRecordsMissing", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<long> RecordsMissing
        {
            get {
                this._recordsMissing = this.setPropertyValue<TrimProperty<long>>(this._recordsMissing, PropertyIds.CensusRecordsMissing);
                return this._recordsMissing;
            }
            set {
                this._recordsMissing = value;
            }
        }

        private TrimProperty<long> _recordsStart;

        /// <summary>
        /// // Id to typeof = System.Int64
		//BaseObjectTypes.Census
		//AccessControlType.Read
		//PropertyRefTypes.Info
        //param_tip=Read only. Number of records on the census start date.
        //Title=Start
        //
        /// </summary>
        [DataMember(Name = "CensusRecordsStart")]
        [ApiMember(Name = "CensusRecordsStart", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<long> RecordsStart
        {
            get {
                this._recordsStart = this.setPropertyValue<TrimProperty<long>>(this._recordsStart, PropertyIds.CensusRecordsStart);
                return this._recordsStart;
            }
            set {
                this._recordsStart = value;
            }
        }

        /// <summary>
        /// This is the only date a caller can set, and it is the date at which RecordsStart is
        /// counted.
        /// </summary>
        private TrimDateTime _startDate;

        /// <summary>
        /// // Id to typeof = DateTime
		//BaseObjectTypes.Census
		//AccessControlType.Modify
		//PropertyRefTypes.Content
        //Question=When did the census commmence?
        //param_tip=The commencement date of the census.
        //Title=Started
        //
        /// </summary>
        [DataMember(Name = "CensusStartDate")]
        [ApiMember(Name = "CensusStartDate", DataType = "object", IsRequired = true)]
        public TrimDateTime StartDate
        {
            get {
                this._startDate = this.setPropertyValue<TrimDateTime>(this._startDate, PropertyIds.CensusStartDate);
                return this._startDate;
            }
            set {
                this._startDate = value;
            }
        }

    }

}
