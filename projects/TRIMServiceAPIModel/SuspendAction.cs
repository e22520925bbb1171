using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Suspend the nominated action
    /// </summary>
    [MainActionRoute]
    [Api(Description = "Suspend the nominated action")]
    [DataContract]
    public class SuspendAction : BaseMainObjectMethod, IReturnVoid
    {
        /// <summary>
        /// Enum that helps you specify the type of 
        /// object that your Request applies to. 
        /// This might be a main object or a config item.
        /// </summary>
        public SuspendAction()
        {
            // Set to Record; the action is named by ActionName rather than by the route object.
            TrimType = BaseObjectTypes.Record;
        }

        /// <summary>
        /// Name of the action to suspend
        /// </summary>
        [ApiMember(Name = "SuspendActionActionName", DataType = "string", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "SuspendActionActionName")]
        public string ActionName
        {
            // Name of the workflow action on the target object; it is optional on the wire.
            get;
            set;
        }
        /// <summary>
        /// Time to suspend the action untill
        /// </summary>
        [ApiMember(Name = "SuspendActionSuspendUntil", DataType = "object", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "SuspendActionSuspendUntil")]
        public TrimDateTime SuspendUntil
        {
            // When it is null, no suspend-until time is supplied.
            get;
            set;
        }
  }


}
