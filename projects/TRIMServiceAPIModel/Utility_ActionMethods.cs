using System;
using System.Runtime.Serialization;

using ServiceStack;


namespace IXVEVO.GARROLOR.ServiceModel
{
    #region Extra DTO classes
    //
    /// <summary>
    /// REASSIGN RECORD ACTION method request
    /// </summary>
    [MainActionRoute]		// Routes should/can be set in the MainActionPlugin.cs
    [Api(Description = "Reassign the record Action")]
    [DataContract]
    public class ReassignRecordAction : BaseMainObjectMethod
    {
        /// <summary>
        /// Fixes the object type at construction, so a deserialized request always targets a record
        /// action whatever the base default is.
        /// </summary>
        public ReassignRecordAction()
        {
            TrimType = BaseObjectTypes.RecordAction;
        }

        /// <summary>
        /// This is the assignee property
        /// </summary>
        /// <returns>Returns the new Assignee</returns>
        [ApiMember(Name = "ReassignRecordActionNewAssignee", DataType = "integer", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "ReassignRecordActionNewAssignee")]
        public LocationRef NewAssignee { get; set; }

    }


    /// <summary>
    /// SET COST RECORD ACTION method request
    /// </summary>
    [MainActionRoute]		// Routes should/can be set in the MainActionPlugin.cs
    [Api(Description = "Set the cost of a record Action")]
    [DataContract]
    public class SetRecordActionCost : BaseMainObjectMethod
    {
        /// <summary>
        /// Fixes the object type at construction, so a cost request always targets a record action
        /// and callers never set it themselves.
        /// </summary>
        public SetRecordActionCost()
        {
            // Set in the constructor because the request body does not carry the object type for
            // this method.
            TrimType = BaseObjectTypes.RecordAction;
        }

        /// <summary>
        /// This is the new cost property
        /// </summary>
        /// <returns>Returns the new cost</returns>
        [ApiMember(Name = "SetRecordActionCostnewCost", DataType = "number", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "SetRecordActionCostnewCost")]
        public decimal newCost { get; set; }
    }

    /// <summary>
    /// SET ACTIVE DATE RANGE (WarrantyPeriod) method request
    /// </summary>
    [MainActionRoute]		// Routes should/can be set in the MainActionPlugin.cs
    [Api(Description = "")]
    [DataContract]
    public class SetActiveDateRange : BaseMainObjectMethod
    {

        /// <summary>
        /// This is the ValidFrom date property (May return null)
        /// </summary>
        /// <returns>Returns the date</returns>
        [ApiMember(Name = "SetActiveDateRangeValidFromDate", DataType = "object", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "SetActiveDateRangeValidFromDate")]
        public TrimDateTime ValidFromDate { get; set; }
        
        /// <summary>
        /// Set the ValidTo date property. Set to null to remove it.
        /// </summary>
        [ApiMember(Name = "SetActiveDateRangeValidToDate", DataType = "object", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "SetActiveDateRangeValidToDate")]
        public TrimDateTime ValidToDate { get; set; }
    }


    #endregion


}
