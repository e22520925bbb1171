/*
 * Describes one step of an action definition as a child object, sent as the body of a POST to
 * /ActionDefStep and serialized only through its DataMember members. Each getter hands its backing
 * field to the inherited setPropertyValue with the step's own PropertyIds value. An unset field is
 * pulled from the injector once and then kept in the field. Steps sit in ActionDef.ChildSteps,
 * where reading the list gives each step that lacks an injector a child injector made from the
 * parent's, with the parent passed as owner. Delete and IgnoreOnUpdate come from TrimChildObject.
 */
namespace IXVEVO.GARROLOR.ServiceModel
{
    using System.Runtime.Serialization;
    using ServiceStack;

    [Route("/ActionDefStep", "POST")]
    [Api("Update a ActionDefStep object.", BodyParameter = 0)]
    [DataContract]
    public class ActionDefStep : TrimChildObject
    {
        /// <summary>
        /// Overriding getTrimType makes TrimType always report ActionDefStep, so a TrimType value
        /// set during deserialization is stored but never returned.
        /// </summary>
        protected override BaseObjectTypes getTrimType() { return BaseObjectTypes.ActionDefStep; }

        /// <summary>
        /// ActionName carries Verb GET in its API metadata, unlike the other step members.
        /// </summary>
        TrimStringProperty _actionName;
        [DataMember(Name = "ActionDefStepActionName")]
        [ApiMember(Name = "ActionDefStepActionName", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty ActionName { get { _actionName = this.setPropertyValue(_actionName, PropertyIds.ActionDefStepActionName); return _actionName; } set { _actionName = value; } }

        LocationRef _assignee;
        [DataMember(Name = "ActionDefStepAssignee")]
        [ApiMember(Name = "ActionDefStepAssignee", DataType = "object", IsRequired = false)]
        public LocationRef Assignee { get { _assignee = this.setPropertyValue(_assignee, PropertyIds.ActionDefStepAssignee); return _assignee; } set { _assignee = value; } }

        /// <summary>
        /// When BasedOnAction is read with an injector, it goes through the TrimMainObjectRef
        /// branch of updateInjectorOnChildren. That branch replaces its injector on each read.
        /// </summary>
        ActionDefRef _basedOnAction;
        [DataMember(Name = "ActionDefStepBasedOnAction")]
        [ApiMember(Name = "ActionDefStepBasedOnAction", DataType = "object", IsRequired = false)]
        public ActionDefRef BasedOnAction { get { _basedOnAction = this.setPropertyValue(_basedOnAction, PropertyIds.ActionDefStepBasedOnAction); return _basedOnAction; } set { _basedOnAction = value; } }

        TrimProperty<decimal> _cost;
        [DataMember(Name = "ActionDefStepCost")]
        [ApiMember(Name = "ActionDefStepCost", DataType = "number", IsRequired = false)]
        public TrimProperty<decimal> Cost { get { _cost = this.setPropertyValue(_cost, PropertyIds.ActionDefStepCost); return _cost; } set { _cost = value; } }

        TrimProperty<int> _days;
        [DataMember(Name = "ActionDefStepDays")]
        [ApiMember(Name = "ActionDefStepDays", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> Days { get { _days = this.setPropertyValue(_days, PropertyIds.ActionDefStepDays); return _days; } set { _days = value; } }

        TrimProperty<int> _hours;
        [DataMember(Name = "ActionDefStepHours")]
        [ApiMember(Name = "ActionDefStepHours", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> Hours { get { _hours = this.setPropertyValue(_hours, PropertyIds.ActionDefStepHours); return _hours; } set { _hours = value; } }

        TrimProperty<int> _minutes;
        [DataMember(Name = "ActionDefStepMinutes")]
        [ApiMember(Name = "ActionDefStepMinutes", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> Minutes { get { _minutes = this.setPropertyValue(_minutes, PropertyIds.ActionDefStepMinutes); return _minutes; } set { _minutes = value; } }

        /// <summary>
        /// Sequence is a plain integer property here, and nothing in this class orders or checks
        /// the steps by it.
        /// </summary>
        TrimProperty<int> _sequence;
        [DataMember(Name = "ActionDefStepSequence")]
        [ApiMember(Name = "ActionDefStepSequence", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> Sequence { get { _sequence = this.setPropertyValue(_sequence, PropertyIds.ActionDefStepSequence); return _sequence; } set { _sequence = value; } }

        /// <summary>
        /// UseAssignee, UseCost and UseTime are independent booleans; nothing in this class links
        /// them to Assignee, Cost or the Days, Hours and Minutes fields.
        /// </summary>
        TrimProperty<bool> _useAssignee;
        [DataMember(Name = "ActionDefStepUseAssignee")]
        [ApiMember(Name = "ActionDefStepUseAssignee", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> UseAssignee { get { _useAssignee = this.setPropertyValue(_useAssignee, PropertyIds.ActionDefStepUseAssignee); return _useAssignee; } set { _useAssignee = value; } }

        TrimProperty<bool> _useCost;
        [DataMember(Name = "ActionDefStepUseCost")]
        [ApiMember(Name = "ActionDefStepUseCost", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> UseCost { get { _useCost = this.setPropertyValue(_useCost, PropertyIds.ActionDefStepUseCost); return _useCost; } set { _useCost = value; } }

        TrimProperty<bool> _useTime;
        [DataMember(Name = "ActionDefStepUseTime")]
        [ApiMember(Name = "ActionDefStepUseTime", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> UseTime { get { _useTime = this.setPropertyValue(_useTime, PropertyIds.ActionDefStepUseTime); return _useTime; } set { _useTime = value; } }


    }
}
