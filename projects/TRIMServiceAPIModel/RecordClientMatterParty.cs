using System.Runtime.Serialization;
using ServiceStack;
using ServiceStack.DataAnnotations;
using IXVEVO.GARROLOR.ServiceModel;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// This type represents a party involved in this record.
    /// </summary>
    [Route("/RecordClientMatterParty", "POST")]
    [Api(Description="Update a RecordClientMatterParty object.", BodyParameter=0)]
    [DataContract]
    public class RecordClientMatterParty
        : TrimChildObject 
    {
        /// <summary>
        /// Interest has no Verb restriction, so it is described to clients as a field they may send
        /// in updates.
        /// </summary>
        TrimProperty<ClientMatterInterestTypes> _interest;
        /// <summary>
        /// Property of type InterestType indicating the interest this party has in the record.
        /// </summary>
        [DataMember(Name = "RecordClientMatterPartyInterest")]
        [ApiAllowableValues("RecordClientMatterPartyInterest", typeof(ClientMatterInterestTypes))]
        [ApiMember(Name="RecordClientMatterPartyInterest", DataType="string", IsRequired=false)]
        public TrimProperty<ClientMatterInterestTypes> Interest
        {
            get 
            {
                _interest = this.setPropertyValue(_interest, PropertyIds.RecordClientMatterPartyInterest);
                return _interest;
            }
            set { _interest = value; }
        }
        
        LocationRef _party;
        /// <summary>
        /// Reference to the party who has a role.
        /// </summary>
        [DataMember(Name = "RecordClientMatterPartyParty")]
        [ApiMember(Name="RecordClientMatterPartyParty", DataType="object", IsRequired=false, Verb="GET")]
        public LocationRef Party
        {
            get 
            {
                _party = this.setPropertyValue(_party, PropertyIds.RecordClientMatterPartyParty);
                return _party;
            }
            set { _party = value; }
        }
        
        /// <summary>
        /// PartyType is the one required field: an update needs the role name even though Party
        /// itself is listed as GET-only.
        /// </summary>
        TrimStringProperty _partyType;
        /// <summary>
        /// Property of type string indicating the role this party has in the record.
        /// </summary>
        [DataMember(Name = "RecordClientMatterPartyPartyType")]
        [ApiMember(Name="RecordClientMatterPartyPartyType", DataType="string", IsRequired=true)]
        public TrimStringProperty PartyType
        {
            get 
            {
                _partyType = this.setPropertyValue(_partyType, PropertyIds.RecordClientMatterPartyPartyType);
                return _partyType;
            }
            set { _partyType = value; }
        }
        
        /// <summary>
        /// Identifies this child object to the server as RecordClientMatterParty.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.RecordClientMatterParty;
        }
    }
}
