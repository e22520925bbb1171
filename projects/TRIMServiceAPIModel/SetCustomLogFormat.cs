using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    
    /// <summary>
    /// Sets the consignment log format according the the parameters supplied.
    /// </summary>
    [MainActionRoute]
    [Api(Description = "Sets the consignment log format according the the parameters supplied.")]
    [DataContract]
    public class SetCustomLogFormat : BaseMainObjectMethod
    {
        /// <summary>
        /// Enum that helps you specify the type of 
        /// object that your Request applies to. 
        /// This might be a main object or a config item.
        /// </summary>
        public SetCustomLogFormat()
        {
            // Fixed to Consignment; the log format belongs to the consignment named in the route.
            TrimType = BaseObjectTypes.Consignment;
        }


        /// <summary>
        /// Settings
        /// </summary>
        [ApiMember(Name = "SetCustomLogFormatIncludePropAndFieldIds", DataType = "object", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "SetCustomLogFormatIncludePropAndFieldIds")]
        public string[] IncludePropAndFieldIds{ get; set; }

        /// <summary>
        /// show approvals? 
        /// </summary>
        [ApiMember(Name = "SetCustomLogFormatShowApprovalsInLog", DataType = "boolean", IsRequired = true, Verb = "POST", Description = "")]
        [DataMember(Name = "SetCustomLogFormatShowApprovalsInLog")]
        public bool ShowApprovalsInLog { get; set; }



    }



}
