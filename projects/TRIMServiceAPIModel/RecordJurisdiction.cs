using System.Runtime.Serialization;
using ServiceStack;
using ServiceStack.DataAnnotations;
using IXVEVO.GARROLOR.ServiceModel;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// This type represents a link between a record and a jurisdiction.
    /// </summary>
    [Route("/RecordJurisdiction", "POST")]
    [Api(Description="Update a RecordJurisdiction object.", BodyParameter=0)]
    [DataContract]
    public class RecordJurisdiction
        : TrimChildObject 
    {
        /// <summary>
        /// This link holds a single jurisdiction reference, listed for reading only.
        /// </summary>
        JurisdictionRef _jurisdiction;
        /// <summary>
        /// Reference to TrimJurisdiction object. References the jurisdiction associated with this record.
        /// </summary>
        [DataMember(Name = "RecordJurisdictionJurisdiction")]
        [ApiMember(Name="RecordJurisdictionJurisdiction", DataType="object", IsRequired=false, Verb="GET")]
        public JurisdictionRef Jurisdiction
        {
            get 
            {
                _jurisdiction = this.setPropertyValue(_jurisdiction, PropertyIds.RecordJurisdictionJurisdiction);
                return _jurisdiction;
            }
            set { _jurisdiction = value; }
        }
        
        /// <summary>
        /// Identifies this child object to the server as RecordJurisdiction.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.RecordJurisdiction;
        }
    }
}
