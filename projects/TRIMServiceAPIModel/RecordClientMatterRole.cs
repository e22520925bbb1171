using System.Runtime.Serialization;
using ServiceStack;
using ServiceStack.DataAnnotations;
using IXVEVO.GARROLOR.ServiceModel;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// This type represents the role a party has in this record.
    /// </summary>
    [Route("/RecordClientMatterRole", "POST")]
    [Api(Description="Update a RecordClientMatterRole object.", BodyParameter=0)]
    [DataContract]
    public class RecordClientMatterRole
        : TrimChildObject 
    {
        /// <summary>
        /// Uses LocationRef like the party type, but is keyed to the RoleLocation property id.
        /// </summary>
        LocationRef _roleLocation;
        /// <summary>
        /// Reference to the location who has a role.
        /// </summary>
        [DataMember(Name = "RecordClientMatterRoleRoleLocation")]
        [ApiMember(Name="RecordClientMatterRoleRoleLocation", DataType="object", IsRequired=false, Verb="GET")]
        public LocationRef RoleLocation
        {
            get 
            {
                _roleLocation = this.setPropertyValue(_roleLocation, PropertyIds.RecordClientMatterRoleRoleLocation);
                return _roleLocation;
            }
            set { _roleLocation = value; }
        }
        
        /// <summary>
        /// Required on update; the role is plain text, with no enum restricting it.
        /// </summary>
        TrimStringProperty _roleType;
        /// <summary>
        /// Property of type string indicating the role this location has in the record.
        /// </summary>
        [DataMember(Name = "RecordClientMatterRoleRoleType")]
        [ApiMember(Name="RecordClientMatterRoleRoleType", DataType="string", IsRequired=true)]
        public TrimStringProperty RoleType
        {
            get 
            {
                _roleType = this.setPropertyValue(_roleType, PropertyIds.RecordClientMatterRoleRoleType);
                return _roleType;
            }
            set { _roleType = value; }
        }
        
        /// <summary>
        /// Identifies this child object to the server as RecordClientMatterRole.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.RecordClientMatterRole;
        }
    }
}
