using System;
using System.Runtime.Serialization;
namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Each property getter passes its backing field and a property id to setPropertyValue and
    /// stores the result back, so a value assigned through a setter or by deserialization is handed
    /// to that call on the next read rather than bypassing it.
    /// </summary>
    [DataContract]
// The Action Step object is part of an Action Definition (ActionDef).
	public class ActionDefStepRef : TrimChildObject
	{
		/// <summary>
		/// The backing fields stay null until their property is first read or set; serialization
		/// reads them through the getters, which run setPropertyValue for every member.
		/// </summary>
		private TrimStringProperty _actionName;
		/// <summary>
		/// Cost is a decimal, unlike the integer time fields, and is exposed to clients as a
		/// number.
		/// </summary>
		private TrimProperty<decimal> _cost;
		/// <summary>
		/// Days, hours and minutes are held as three separate integers, not as one duration value.
		/// </summary>
		private TrimProperty<int> _days;
		private TrimProperty<int> _hours;
		private TrimProperty<int> _minutes;
		/// <summary>
		/// Sequence is an integer that clients may read and write.
		/// </summary>
		private TrimProperty<int> _sequence;
		/// <summary>
		/// The UseAssignee, UseCost and UseTime flags are separate boolean properties, each with
		/// its own property id.
		/// </summary>
		private TrimProperty<bool> _useAssignee;
		private TrimProperty<bool> _useCost;
		private TrimProperty<bool> _useTime;

        /// <summary>
        /// If it has properties, set type here
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        { return BaseObjectTypes.ActionDefStep; }	
		
		/// <summary>
		/// Sets/gets the ActionDefStepActionName property value
		/// </summary>
		[ServiceStack.ApiMember(Name="ActionDefStepActionName",  DataType="string", IsRequired=false, Verb="GET")]
		[DataMember(Name="ActionDefStepActionName")]
		public TrimStringProperty ActionName { get { _actionName = this.setPropertyValue(_actionName, PropertyIds.ActionDefStepActionName); return  _actionName; } set { _actionName = value; } }
		
		/// <summary>
		/// Sets/gets the ActionDefStepCost property value
		/// </summary>
		[ServiceStack.ApiMember(Name="ActionDefStepCost",  DataType="number", IsRequired=false)]
		[DataMember(Name="ActionDefStepCost")]
		public TrimProperty<decimal> Cost { get { _cost = this.setPropertyValue(_cost, PropertyIds.ActionDefStepCost); return  _cost; } set { _cost = value; } }
		
		/// <summary>
		/// Sets/gets the ActionDefStepDays property value
		/// </summary>
		[ServiceStack.ApiMember(Name="ActionDefStepDays",  DataType="integer", IsRequired=false)]
		[DataMember(Name="ActionDefStepDays")]
		public TrimProperty<int> Days { get { _days = this.setPropertyValue(_days, PropertyIds.ActionDefStepDays); return  _days; } set { _days = value; } }
		
		/// <summary>
		/// Sets/gets the ActionDefStepHours property value
		/// </summary>
		[ServiceStack.ApiMember(Name="ActionDefStepHours",  DataType="integer", IsRequired=false)]
		[DataMember(Name="ActionDefStepHours")]
		public TrimProperty<int> Hours { get { _hours = this.setPropertyValue(_hours, PropertyIds.ActionDefStepHours); return  _hours; } set { _hours = value; } }
		
		/// <summary>
		/// Sets/gets the ActionDefStepMinutes property value
		/// </summary>
		[ServiceStack.ApiMember(Name="ActionDefStepMinutes",  DataType="integer", IsRequired=false)]
		[DataMember(Name="ActionDefStepMinutes")]
		public TrimProperty<int> Minutes { get { _minutes = this.setPropertyValue(_minutes, PropertyIds.ActionDefStepMinutes); return  _minutes; } set { _minutes = value; } }
		
		/// <summary>
		/// Sets/gets the ActionDefStepSequence property value
		/// </summary>
		[ServiceStack.ApiMember(Name="ActionDefStepSequence",  DataType="integer", IsRequired=false)]
		[DataMember(Name="ActionDefStepSequence")]
		public TrimProperty<int> Sequence { get { _sequence = this.setPropertyValue(_sequence, PropertyIds.ActionDefStepSequence); return  _sequence; } set { _sequence = value; } }
		
		/// <summary>
		/// Sets/gets the ActionDefStepUseAssignee property value
		/// </summary>
		[ServiceStack.ApiMember(Name="ActionDefStepUseAssignee",  DataType="boolean", IsRequired=false)]
		[DataMember(Name="ActionDefStepUseAssignee")]
		public TrimProperty<bool> UseAssignee { get { _useAssignee = this.setPropertyValue(_useAssignee, PropertyIds.ActionDefStepUseAssignee); return  _useAssignee; } set { _useAssignee = value; } }
		
		/// <summary>
		/// Sets/gets the ActionDefStepUseCost property value
		/// </summary>
		[ServiceStack.ApiMember(Name="ActionDefStepUseCost",  DataType="boolean", IsRequired=false)]
		[DataMember(Name="ActionDefStepUseCost")]
		public TrimProperty<bool> UseCost { get { _useCost = this.setPropertyValue(_useCost, PropertyIds.ActionDefStepUseCost); return  _useCost; } set { _useCost = value; } }
		
		/// <summary>
		/// Sets/gets the ActionDefStepUseTime property value
		/// </summary>
		[ServiceStack.ApiMember(Name="ActionDefStepUseTime",  DataType="boolean", IsRequired=false)]
		[DataMember(Name="ActionDefStepUseTime")]
		public TrimProperty<bool> UseTime { get { _useTime = this.setPropertyValue(_useTime, PropertyIds.ActionDefStepUseTime); return  _useTime; } set { _useTime = value; } }
    }
}
