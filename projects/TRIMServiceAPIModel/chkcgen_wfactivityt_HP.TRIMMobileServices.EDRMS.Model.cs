/*
 * Describes a workflow activity start condition as a child object for service serialization.
 * getTrimType reports ActivityStartCondition as the object type. Each property pairs a private
 * backing field with a getter that passes that field and a matching PropertyIds key to the
 * inherited setPropertyValue, keeps the result and returns it. The DataMember names, all prefixed
 * with ActivityStartCondition, fix the serialized field names, while the ApiMember attributes
 * describe each field in the ServiceStack API metadata. Each getter and setter touches only its
 * own field, so the properties can be read or assigned in any order.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using ServiceStack;
using IXVEVO.GARROLOR.ServiceModel.Complex;


namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Represents a reference to a Workflow Activity Condition
    /// </summary>
    [DataContract]
    public class ActivityStartConditionRef : TrimChildObject
    {
        /// <summary>
        /// Supplies the object type the inherited TrimChildObject code sees for this class; every
        /// PropertyIds key used below carries the same ActivityStartCondition prefix as the enum
        /// member returned here.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.ActivityStartCondition;
        }

        /// <summary>
        /// Backing field. The getter overwrites it with setPropertyValue's result on every read, so
        /// a value assigned through the setter is passed back into that call rather than returned
        /// directly.
        /// </summary>
        private TrimStringProperty _description;
        /// <summary>
        /// Gets or sets the Workflow Activity Condition Description
        /// </summary>
        [DataMember(Name = "ActivityStartConditionDescription")]
        [ApiMember(Name = "ActivityStartConditionDescription", Verb = "GET", IsRequired = false, DataType = "string")]
        public TrimStringProperty Description
        {
            get
            {
                _description = setPropertyValue(_description, PropertyIds.ActivityStartConditionDescription);
                return _description;
            }
            // The setter stores the reference as given with no check, so a null or unchanged value
            // is kept as is until the next read hands it to setPropertyValue.
            set { _description = value; }
        }

        /// <summary>
        /// No Verb is given on this flag's ApiMember, so unlike Description the metadata does not
        /// narrow it to GET.
        /// </summary>
        private TrimProperty<bool> _isMandatory;
        /// <summary>
        /// Gets or sets the Workflow Activity Condition Mandatory flag
        /// </summary>
        [DataMember(Name = "ActivityStartConditionIsMandatory")]
        [ApiMember(Name = "ActivityStartConditionIsMandatory", IsRequired = false, DataType = "boolean")]
        public TrimProperty<bool> IsMandatory
        {
            get
            {
                _isMandatory = setPropertyValue(_isMandatory, PropertyIds.ActivityStartConditionIsMandatory);
                return _isMandatory;
            }
            set { _isMandatory = value; }
        }

        /// <summary>
        /// Line positions travel as a plain string; nothing in this class parses or checks the
        /// text.
        /// </summary>
        private TrimStringProperty _linePositions;
        /// <summary>
        /// Gets or sets the Workflow Activity Condition Line Positions
        /// </summary>
        [DataMember(Name = "ActivityStartConditionLinePositions")]
        [ApiMember(Name = "ActivityStartConditionLinePositions", IsRequired = false, DataType = "string")]
        public TrimStringProperty LinePositions
        {
            get
            {
                _linePositions = setPropertyValue(_linePositions, PropertyIds.ActivityStartConditionLinePositions);
                return _linePositions;
            }
            set { _linePositions = value; }
        }

        /// <summary>
        /// The normal and outline fixed flags use separate fields and separate property ids, so
        /// setting one never changes the other.
        /// </summary>
        private TrimProperty<bool> _normalLinePositionFixed;
        /// <summary>
        /// Gets or sets the Workflow Activity Condition Normal Line Position Fixed flag
        /// </summary>
        [DataMember(Name = "ActivityStartConditionNormalLinePositionFixed")]
        [ApiMember(Name = "ActivityStartConditionNormalLinePositionFixed", IsRequired = false, DataType = "boolean")]
        public TrimProperty<bool> NormalLinePositionFixed
        {
            get
            {
                _normalLinePositionFixed = setPropertyValue(_normalLinePositionFixed, PropertyIds.ActivityStartConditionNormalLinePositionFixed);
                return _normalLinePositionFixed;
            }
            set { _normalLinePositionFixed = value; }
        }

        private TrimProperty<bool> _outlineLinePositionFixed;
        /// <summary>
        /// Gets or sets the Workflow Activity Condition Outline Line Position Fixed flag
        /// </summary>
        [DataMember(Name = "ActivityStartConditionOutlineLinePositionFixed")]
        [ApiMember(Name = "ActivityStartConditionOutlineLinePositionFixed", IsRequired = false, DataType = "boolean")]
        public TrimProperty<bool> OutlineLinePositionFixed
        {
            get
            {
                _outlineLinePositionFixed = setPropertyValue(_outlineLinePositionFixed, PropertyIds.ActivityStartConditionOutlineLinePositionFixed);
                return _outlineLinePositionFixed;
            }
            set { _outlineLinePositionFixed = value; }
        }

        /// <summary>
        /// Integer id of the predecessor, marked GET-only in the metadata like the predecessor
        /// result below.
        /// </summary>
        private TrimProperty<int> _predecessorId;
        /// <summary>
        /// Gets or sets the Workflow Activity Condition Predecessor Id
        /// </summary>
        [DataMember(Name = "ActivityStartConditionPredecessorId")]
        [ApiMember(Name = "ActivityStartConditionPredecessorId", Verb = "GET", IsRequired = false, DataType = "integer")]
        public TrimProperty<int> PredecessorId
        {
            get
            {
                _predecessorId = setPropertyValue(_predecessorId, PropertyIds.ActivityStartConditionPredecessorId);
                return _predecessorId;
            }
            set { _predecessorId = value; }
        }

        /// <summary>
        /// Result text of the predecessor, kept as a string with no allowed-value list attached,
        /// unlike the enum-typed properties elsewhere in this model.
        /// </summary>
        private TrimStringProperty _predecessorResult;
        /// <summary>
        /// Gets or sets the Workflow Activity Condition Predecessor Result
        /// </summary>
        [DataMember(Name = "ActivityStartConditionPredecessorResult")]
        [ApiMember(Name = "ActivityStartConditionPredecessorResult", Verb = "GET", IsRequired = false, DataType = "string")]
        public TrimStringProperty PredecessorResult
        {
            get
            {
                _predecessorResult = setPropertyValue(_predecessorResult, PropertyIds.ActivityStartConditionPredecessorResult);
                return _predecessorResult;
            }
            set { _predecessorResult = value; }
        }


    }
}
