using System.Runtime.Serialization;
using ServiceStack;
namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Request for Updating existing JurisdictionMember objects.
    /// </summary>
    [Route("/JurisdictionMember", "POST")]
    [Api("Update a JurisdictionMember object.",
        BodyParameter = 0
        )]
    [DataContract]
    public class JurisdictionMember : TrimChildObject
    {
        /// <summary>
        /// Gets the base type dynamically, allows it to be derived.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            // Unlike the main objects above, this class derives from TrimChildObject and does not
            // declare an IReturn response type.
            return BaseObjectTypes.JurisdictionMember;
        }

        #region Fields

        private JurisdictionRef _jurisdiction;
        /// <summary>
        /// Defines the Jurisdiction property.
        /// </summary>
        [DataMember(Name = "JurisdictionMemberJurisdiction")]
        [ApiMember(Name = "JurisdictionMemberJurisdiction", DataType = "object", IsRequired = false, Verb = "GET")]
        public JurisdictionRef Jurisdiction
        {
            get { _jurisdiction = setPropertyValue(_jurisdiction, PropertyIds.JurisdictionMemberJurisdiction); return _jurisdiction; }
            set { _jurisdiction = value; }
        }


        #endregion
    }
}
