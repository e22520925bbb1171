using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Adds or removes this user field from the list of user fields available for any workflow that is not based on a template
    /// </summary>
    [MainActionRoute]
    [Api(Description = "Adds or removes this user field from the list of user fields available for any workflow that is not based on a template")]
    [DataContract]
    public class SetIsUsedForWorkflowWithNoTemplate : BaseMainObjectMethod, IReturnVoid
    {
        /// <summary>
        /// Enum that helps you specify the type of 
        /// object that your Request applies to. 
        /// This might be a main object or a config item.
        /// </summary>
        public SetIsUsedForWorkflowWithNoTemplate()
        {
            // Fixed to FieldDefinition; there is no template parameter because the change applies
            // to workflows without one.
            TrimType = BaseObjectTypes.FieldDefinition;
        }
        /// <summary>
        /// Turn usage on? 
        /// </summary>
        [ApiMember(Name = "SetIsUsedForWorkflowWithNoTemplateTurnUsageOn", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "SetIsUsedForWorkflowWithNoTemplateTurnUsageOn")]
        public bool TurnUsageOn
        {
            // When it is omitted, the value is false, which removes the field from use.
            get;
            set;
        }
    }


}
