/*
 * Describes an action definition as a ServiceStack POST request body whose reply type is
 * ActionDefsResponse, with each field filled lazily from the injector held by its Injectable base.
 * Every property getter passes its backing field to setPropertyValue. That helper keeps a value
 * already set, otherwise asks the injector for one, and the getter stores the result back in the
 * field so later reads reuse it. Values supplied by a client deserializer go straight into the
 * fields through the setters. ChildSteps holds the ActionDefStep children, which receive child
 * injectors when the list is read.
 */
namespace IXVEVO.GARROLOR.ServiceModel
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using ServiceStack;

    /// <summary>
    /// The route and Api attributes make this class the body of a POST to /ActionDef. Because of
    /// DataContract, only members marked DataMember are serialized.
    /// </summary>
    [Route("/ActionDef", "POST")]
    [Api("Update a ActionDef object.", BodyParameter = 0)]
    [DataContract]
    public class ActionDef : TrimMainObject, IReturn<ActionDefsResponse>, ITrimNotes
    {
        /// <summary>
        /// Reports ActionDef as this object's type to the base class.
        /// </summary>
        protected override BaseObjectTypes getTrimType() { return BaseObjectTypes.ActionDef; }

        /// <summary>
        /// Uses the string overload of setPropertyValue, keyed by the name "ChildSteps" instead of
        /// a PropertyIds value, so it skips the enum default check. When the list is read with an
        /// injector present, each ITrimObject item that has no injector yet gets a child injector.
        /// </summary>
        List<ActionDefStep> _childSteps;
        [DataMember(Name = "ChildSteps")]
        public List<ActionDefStep> ChildSteps { get { _childSteps = this.setPropertyValue(_childSteps, "ChildSteps"); return _childSteps; } set { _childSteps = value; } }

        TrimStringProperty _actionName;
        /// <summary>
        /// ActionName is the only member this class marks as required in its API metadata.
        /// </summary>
        [DataMember(Name = "ActionDefActionName")]
        [ApiMember(Name = "ActionDefActionName", DataType = "string", IsRequired = true)]
        public TrimStringProperty ActionName { get { _actionName = this.setPropertyValue(_actionName, PropertyIds.ActionDefActionName); return _actionName; } set { _actionName = value; } }

        TrimProperty<bool> _assignable;
        [DataMember(Name = "ActionDefAssignable")]
        [ApiMember(Name = "ActionDefAssignable", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> Assignable { get { _assignable = this.setPropertyValue(_assignable, PropertyIds.ActionDefAssignable); return _assignable; } set { _assignable = value; } }

        /// <summary>
        /// updateInjectorOnChildren gives any TrimMainObjectRef a fresh child injector without
        /// checking HasInjector. A reference object read here is therefore re-injected on every get
        /// while an injector is present.
        /// </summary>
        LocationRef _assignee;
        [DataMember(Name = "ActionDefAssignee")]
        [ApiMember(Name = "ActionDefAssignee", DataType = "object", IsRequired = false)]
        public LocationRef Assignee { get { _assignee = this.setPropertyValue(_assignee, PropertyIds.ActionDefAssignee); return _assignee; } set { _assignee = value; } }

        /// <summary>
        /// When a null TrimProperty&lt;decimal&gt; is read through PropertySet.extractActualValue
        /// with its declared type, it comes back as 0.
        /// </summary>
        TrimProperty<decimal> _cost;
        [DataMember(Name = "ActionDefCost")]
        [ApiMember(Name = "ActionDefCost", DataType = "number", IsRequired = false)]
        public TrimProperty<decimal> Cost { get { _cost = this.setPropertyValue(_cost, PropertyIds.ActionDefCost); return _cost; } set { _cost = value; } }

        TrimProperty<int> _days;
        [DataMember(Name = "ActionDefDays")]
        [ApiMember(Name = "ActionDefDays", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> Days { get { _days = this.setPropertyValue(_days, PropertyIds.ActionDefDays); return _days; } set { _days = value; } }

        TrimProperty<int> _hours;
        [DataMember(Name = "ActionDefHours")]
        [ApiMember(Name = "ActionDefHours", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> Hours { get { _hours = this.setPropertyValue(_hours, PropertyIds.ActionDefHours); return _hours; } set { _hours = value; } }

        TrimProperty<bool> _isProcedure;
        [DataMember(Name = "ActionDefIsProcedure")]
        [ApiMember(Name = "ActionDefIsProcedure", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> IsProcedure { get { _isProcedure = this.setPropertyValue(_isProcedure, PropertyIds.ActionDefIsProcedure); return _isProcedure; } set { _isProcedure = value; } }

        TrimProperty<int> _minutes;
        [DataMember(Name = "ActionDefMinutes")]
        [ApiMember(Name = "ActionDefMinutes", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> Minutes { get { _minutes = this.setPropertyValue(_minutes, PropertyIds.ActionDefMinutes); return _minutes; } set { _minutes = value; } }

        /// <summary>
        /// This optional parameter is only valid when Notes is non-empty.
        /// The default value if not set is Replace.
        /// A value od Replace will cause the current contents of Notes to be replaced in this call.
        /// A value of Append will cause the new value to be concatenated (added to the end of) the existing noets of the record.
        /// </summary>
        [DataMember(Name = "NotesUpdateType")]
        [ApiAllowableValues("NotesUpdateType", typeof(NotesUpdateType))]
        [ApiMember(Name = "NotesUpdateType", DataType = "string", IsRequired = false)]
        public TrimProperty<NotesUpdateType> NotesUpdateType { get; set; }

        TrimStringProperty _notes;
        [DataMember(Name = "ActionDefNotes")]
        [ApiMember(Name = "ActionDefNotes", DataType = "string", IsRequired = false)]
        public TrimStringProperty Notes { get { _notes = this.setPropertyValue(_notes, PropertyIds.ActionDefNotes); return _notes; } set { _notes = value; } }
    }
}
