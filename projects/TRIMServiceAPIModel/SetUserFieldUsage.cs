using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Update the list of fields that can be uses with workflows based on this template.
    /// </summary>
    [MainActionRoute]
    [Api(Description = "Update the list of fields that can be uses with workflows based on this template.")]
    [DataContract]
    public class SetUserFieldUsage : BaseMainObjectMethod, IReturnVoid
    {
        /// <summary>
        /// Enum that helps you specify the type of 
        /// object that your Request applies to. 
        /// This might be a main object or a config item.
        /// </summary>
        public SetUserFieldUsage()
        {
            // Fixed to WorkflowTemplate; this is the template-side counterpart of
            // SetIsUsedForWorkflow.
            TrimType = BaseObjectTypes.WorkflowTemplate;
        }
        /// <summary>
        /// Field to add or remove
        /// </summary>
        [ApiMember(Name = "SetUserFieldUsageUserFieldToAddorRemove", DataType = "integer", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "SetUserFieldUsageUserFieldToAddorRemove")]
        public FieldDefinitionRef UserFieldToAddorRemove
        {
            // Field to change, sent as an integer uri.
            get;
            set;
        }
        /// <summary>
        /// Turn usage on or off
        /// </summary>
        [ApiMember(Name = "SetUserFieldUsageUsesThisField", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "SetUserFieldUsageUsesThisField")]
        public bool UsesThisField
        {
            // True adds the field and false removes it. When it is omitted, the value is false, so
            // the field is removed.
            get;
            set;
        }


  }

}
