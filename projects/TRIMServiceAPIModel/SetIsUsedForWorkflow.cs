using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Adds or removes this user field from the list of user fields for the nominated Workflow Template
    /// </summary>
    [MainActionRoute]
    [Api(Description = "Adds or removes this user field from the list of user fields for the nominated Workflow Template")]
    [DataContract]
    public class SetIsUsedForWorkflow : BaseMainObjectMethod, IReturnVoid
    {
        /// <summary>
        /// Enum that helps you specify the type of 
        /// object that your Request applies to. 
        /// This might be a main object or a config item.
        /// </summary>
        public SetIsUsedForWorkflow()
        {
            // Fixed to FieldDefinition; the route names the user field, and the template travels
            // in the body.
            TrimType = BaseObjectTypes.FieldDefinition;
        }
        /// <summary>
        /// Template to change
        /// </summary>
        [ApiMember(Name = "SetIsUsedForWorkflowTemplateForUsage", DataType = "integer", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "SetIsUsedForWorkflowTemplateForUsage")]
        public WorkflowTemplateRef TemplateForUsage
        {
            // Workflow template whose field list changes; it is sent as an integer uri.
            get;
            set;
        }
    /// <summary>
    /// Turn usage on? (or off)  
    /// </summary>
    [ApiMember(Name = "SetIsUsedForWorkflowTurnUsageOn", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "")]
    [DataMember(Name = "SetIsUsedForWorkflowTurnUsageOn")]
    public bool TurnUsageOn
    {
      // True adds the field to the template and false removes it. When it is omitted, the value is
      // false, so the field is removed.
      get;
      set;
    }

  }


}
