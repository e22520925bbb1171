using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Allows external system to send an acknowledgment that they are happy to proceed with disposal.
    /// </summary>
    [MainActionRoute]
    [Api(Description = "Allows external system to send an acknowledgment that they are happy to proceed with disposal.")]
    [DataContract]
    public class SendAcknowledgment : BaseMainObjectMethod, IReturnVoid
    {
        /// <summary>
        /// Enum that helps you specify the type of 
        /// object that your Request applies to. 
        /// This might be a main object or a config item.
        /// </summary>
        public SendAcknowledgment()
        {
            // Fixed to Consignment; the acknowledgment applies to the consignment in the route.
            TrimType = BaseObjectTypes.Consignment;
        }

        /// <summary>
        /// Acknowledgment code
        /// </summary>
        [ApiAllowableValues("SendAcknowledgmentAck", typeof(XdmsSystem))]
        [ApiMember(Name = "SendAcknowledgmentAck", DataType = "string", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "SendAcknowledgmentAck")]
        public XdmsSystem Ack
        {
            // Sent as the enum name string. When it is omitted, the value is the enum default.
            get;
            set;
        }

  }



}
