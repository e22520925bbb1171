using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Resume the nominated action
    /// </summary>
    [MainActionRoute]
    [Api(Description = "Resume the nominated action")]
    [DataContract]
    public class ResumeAction : BaseMainObjectMethod, IReturnVoid
    {
        /// <summary>
        /// Enum that helps you specify the type of 
        /// object that your Request applies to. 
        /// This might be a main object or a config item.
        /// </summary>
        public ResumeAction()
        {
            // Set to Record; the action is identified by ActionName.
            TrimType = BaseObjectTypes.Record;
        }

        /// <summary>
        /// Name of the workflow action to resume
        /// </summary>
        [ApiMember(Name = "ResumeActionActionName", DataType = "string", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "ResumeActionActionName")]
        public string ActionName
        {
            // The name must match the action that was suspended for the resume to find it.
            get;
            set;
        }
  }

}
