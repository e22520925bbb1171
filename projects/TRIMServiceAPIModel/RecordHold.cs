using System.Runtime.Serialization;
using ServiceStack;
using ServiceStack.DataAnnotations;
using IXVEVO.GARROLOR.ServiceModel;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// This type represents the relationship between a record and a hold (case).
    /// </summary>
    [Route("/RecordHold", "POST")]
    [Api(Description="Update a RecordHold object.", BodyParameter=0)]
    [DataContract]
    public class RecordHold
        : TrimChildObject 
    {
        /// <summary>
        /// Case is required on update and has no GET restriction, because the link is defined by
        /// the hold it points to.
        /// </summary>
        HoldRef _case;
        /// <summary>
        /// References the hold (case) that this record is a part of.
        /// </summary>
        [DataMember(Name = "RecordHoldCase")]
        [ApiMember(Name="RecordHoldCase", DataType="object", IsRequired=true)]
        public HoldRef Case
        {
            get 
            {
                _case = this.setPropertyValue(_case, PropertyIds.RecordHoldCase);
                return _case;
            }
            set { _case = value; }
        }
        
        /// <summary>
        /// Identifies this child object to the server as RecordHold.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.RecordHold;
        }
    }
}
