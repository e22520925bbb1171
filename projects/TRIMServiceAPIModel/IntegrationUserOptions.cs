/*
 * Request DTO for POST /UserOptions/Integration with a single optional CheckinStyleRef option; its
 * getter stores and returns what setPropertyValue gives back for
 * IntegrationUserOptionsDefaultCheckinStyle, and the setter stores values directly.
 */
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Container for Integration options
    /// </summary>
    [DataContract]
    [Route("/UserOptions/Integration", "POST")]
    [ApiAttribute("Update Integration", BodyParameter = 0)]
    public class IntegrationUserOptions : IUserOptions, IReturn<UserOptionsResponse>
    {
        /// <summary>
        /// OutlookUserOptions has a member with the same C# name, but this one is serialized and
        /// keyed as IntegrationUserOptionsDefaultCheckinStyle, so the two never share a key.
        /// </summary>
        CheckinStyleRef _defaultCheckinStyle;

        [ApiMemberAttribute(Name = "IntegrationUserOptionsDefaultCheckinStyle", DataType = "object", IsRequired = false)]
        [DataMemberAttribute(Name = "IntegrationUserOptionsDefaultCheckinStyle")]
        public CheckinStyleRef DefaultCheckinStyle
        {
            get
            {
                _defaultCheckinStyle = this.setPropertyValue(_defaultCheckinStyle, PropertyIds.IntegrationUserOptionsDefaultCheckinStyle);
                return _defaultCheckinStyle;
            }
            set
            {
                _defaultCheckinStyle = value;
            }
        }
      }
}
