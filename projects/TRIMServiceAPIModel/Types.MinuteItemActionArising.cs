using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    ///<Summary>
    ///MinuteItemActionArising
    ///</Summary>
    [Route("/MinuteItemActionArising", "POST")]
    [ApiAttribute(Description="Update a MinuteItemActionArising object.", BodyParameter=0)]
    [DataContract]
    public partial class MinuteItemActionArising
        : TrimChildObject
    {
        ///<Summary>
        ///Get the TrimBaseObjectType.
        ///</Summary>
        protected override BaseObjectTypes getTrimType()
        {
            // Maps this class to BaseObjectTypes.MinuteItemActionArising for the base type.
            return BaseObjectTypes.MinuteItemActionArising;
        }

        TrimProperty<System.Int32> _sequenceNumber;
        ///<summary>
        /// .Order Number  '_TI_Seq_1315033'
        ///</summary>
        [DataMember(Name="MinuteItemActionArisingSequenceNumber")]
        [ApiMember(Name="MinuteItemActionArisingSequenceNumber", IsRequired=false, DataType="integer")]
        public TrimProperty<System.Int32> SequenceNumber
        {
            get
            {
                // Int32 order value, documented as integer, with no Verb restriction.
                _sequenceNumber = this.setPropertyValue<GARROLOR.ServiceModel.TrimProperty<System.Int32>>(_sequenceNumber, PropertyIds.MinuteItemActionArisingSequenceNumber);
                return _sequenceNumber;
            }
            set
            {
                _sequenceNumber = value;
            }           
        }

        TodoItemRef _task;
        ///<summary>
        /// .Task  '_TI_RRef_1315033'
        ///</summary>
        [DataMember(Name="MinuteItemActionArisingTask")]
        [ApiMember(Name="MinuteItemActionArisingTask", IsRequired=false, DataType="object")]
        public TodoItemRef Task
        {
            get
            {
                _task = this.setPropertyValue<GARROLOR.ServiceModel.TodoItemRef>(_task, PropertyIds.MinuteItemActionArisingTask);
                return _task;
            }
            set
            {
                _task = value;
            }           
        }

        TrimStringProperty _title;
        ///<summary>
        /// .Title  '_TI_Ttl_1315033'
        ///</summary>
        [DataMember(Name="MinuteItemActionArisingTitle")]
        [ApiMember(Verb="GET", Name="MinuteItemActionArisingTitle", IsRequired=false, DataType="string")]
        public TrimStringProperty Title
        {
            get
            {
                // Title is documented for GET only, though the setter still assigns the field.
                _title = this.setPropertyValue<GARROLOR.ServiceModel.TrimStringProperty>(_title, PropertyIds.MinuteItemActionArisingTitle);
                return _title;
            }
            set
            {
                _title = value;
            }           
        }
    }
}
