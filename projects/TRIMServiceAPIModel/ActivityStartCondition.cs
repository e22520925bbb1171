/*
 * Describes an ActivityStartCondition child object as a ServiceStack request posted to
 * /ActivityStartCondition. Each of its seven properties wraps a private field. The getter hands
 * that field and its PropertyIds entry to setPropertyValue and caches the returned value before
 * returning it. The setter stores the value directly. No property is marked required. Description,
 * PredecessorId and PredecessorResult carry Verb="GET" in their API metadata; the line-position
 * and mandatory flags carry no verb.
 */
using System.Runtime.Serialization;
using ServiceStack;
using IXVEVO.GARROLOR.SDK;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [Route("/ActivityStartCondition", "POST")]
    [Api(Description="Update a ActivityStartCondition object.", BodyParameter=0)]
    [DataContract]
    public class ActivityStartCondition : TrimChildObject
    {
        /// <summary>
        /// The fields are null until set or read. Each is bound to exactly one PropertyIds entry in
        /// its getter, so the mapping between C# property and property id lives only there.
        /// </summary>
        TrimStringProperty _description;
        TrimProperty<bool> _isMandatory;
        TrimStringProperty _linePositions;
        TrimProperty<bool> _normalLinePositionFixed;
        TrimProperty<bool> _outlineLinePositionFixed;
        TrimProperty<int> _predecessorId;
        TrimStringProperty _predecessorResult;
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.ActivityStartCondition;
        }
        /// <summary>Gets\Sets the description.</summary>
        /// <value>The description.</value>
        [DataMember(Name="ActivityStartConditionDescription")]
        [ApiMember(Name="ActivityStartConditionDescription", DataType="string", IsRequired=false, Verb="GET")]
        public TrimStringProperty Description
        {
            get
            {
                // The getter rewrites the field from setPropertyValue on every read, not only the
                // first.
                _description = this.setPropertyValue<TrimStringProperty>(_description, PropertyIds.ActivityStartConditionDescription);
                return _description;
            }
            set
            {
                // The setter bypasses setPropertyValue; the next read passes this value into it.
                _description = value;
            }
        }
        /// <summary>Gets\Sets the is mandatory.</summary>
        /// <value>The is mandatory.</value>
        [DataMember(Name="ActivityStartConditionIsMandatory")]
        [ApiMember(Name="ActivityStartConditionIsMandatory", DataType="boolean", IsRequired=false)]
        public TrimProperty<bool> IsMandatory
        {
            get
            {
                // IsMandatory is a TrimProperty<bool> documented as boolean and optional.
                _isMandatory = this.setPropertyValue<TrimProperty<bool>>(_isMandatory, PropertyIds.ActivityStartConditionIsMandatory);
                return _isMandatory;
            }
            set
            {
                _isMandatory = value;
            }
        }
        /// <summary>Gets\Sets the line positions.</summary>
        /// <value>The line positions.</value>
        [DataMember(Name="ActivityStartConditionLinePositions")]
        [ApiMember(Name="ActivityStartConditionLinePositions", DataType="string", IsRequired=false)]
        public TrimStringProperty LinePositions
        {
            get
            {
                _linePositions = this.setPropertyValue<TrimStringProperty>(_linePositions, PropertyIds.ActivityStartConditionLinePositions);
                return _linePositions;
            }
            set
            {
                _linePositions = value;
            }
        }
        /// <summary>Gets\Sets the normal line position fixed.</summary>
        /// <value>The normal line position fixed.</value>
        [DataMember(Name="ActivityStartConditionNormalLinePositionFixed")]
        [ApiMember(Name="ActivityStartConditionNormalLinePositionFixed", DataType="boolean", IsRequired=false)]
        public TrimProperty<bool> NormalLinePositionFixed
        {
            get
            {
                // NormalLinePositionFixed and OutlineLinePositionFixed are separate bool
                // properties with separate ids. Setting one leaves the other's field untouched.
                _normalLinePositionFixed = this.setPropertyValue<TrimProperty<bool>>(_normalLinePositionFixed, PropertyIds.ActivityStartConditionNormalLinePositionFixed);
                return _normalLinePositionFixed;
            }
            set
            {
                _normalLinePositionFixed = value;
            }
        }
        /// <summary>Gets\Sets the outline line position fixed.</summary>
        /// <value>The outline line position fixed.</value>
        [DataMember(Name="ActivityStartConditionOutlineLinePositionFixed")]
        [ApiMember(Name="ActivityStartConditionOutlineLinePositionFixed", DataType="boolean", IsRequired=false)]
        public TrimProperty<bool> OutlineLinePositionFixed
        {
            get
            {
                _outlineLinePositionFixed = this.setPropertyValue<TrimProperty<bool>>(_outlineLinePositionFixed, PropertyIds.ActivityStartConditionOutlineLinePositionFixed);
                return _outlineLinePositionFixed;
            }
            set
            {
                _outlineLinePositionFixed = value;
            }
        }
        /// <summary>Gets\Sets the Completed action id to check for &#39;Result&#39;.</summary>
        /// <value>The predecessor id.</value>
        [DataMember(Name="ActivityStartConditionPredecessorId")]
        [ApiMember(Name="ActivityStartConditionPredecessorId", DataType="integer", IsRequired=false, Verb="GET")]
        public TrimProperty<int> PredecessorId
        {
            get
            {
                // PredecessorId is an int wrapper, while PredecessorResult below is a string. The
                // two are stored independently, so neither is checked against the other here.
                _predecessorId = this.setPropertyValue<TrimProperty<int>>(_predecessorId, PropertyIds.ActivityStartConditionPredecessorId);
                return _predecessorId;
            }
            set
            {
                _predecessorId = value;
            }
        }
        /// <summary>Gets\Sets the result of the action.</summary>
        /// <value>The predecessor result.</value>
        [DataMember(Name="ActivityStartConditionPredecessorResult")]
        [ApiMember(Name="ActivityStartConditionPredecessorResult", DataType="string", IsRequired=false, Verb="GET")]
        public TrimStringProperty PredecessorResult
        {
            get
            {
                _predecessorResult = this.setPropertyValue<TrimStringProperty>(_predecessorResult, PropertyIds.ActivityStartConditionPredecessorResult);
                return _predecessorResult;
            }
            set
            {
                // As with the other setters, the value is kept as given until the next get routes
                // it through setPropertyValue.
                _predecessorResult = value;
            }
        }
    }
}
