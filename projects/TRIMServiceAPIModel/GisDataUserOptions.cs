/*
 * Request DTO for POST /UserOptions/GisData holding one optional boolean option and one optional
 * string option. Each getter passes its backing field and PropertyIds key to setPropertyValue and
 * keeps the result, and the setters assign directly.
 */
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Container for GisData options
    /// </summary>
    [DataContract]
    [Route("/UserOptions/GisData", "POST")]
    [ApiAttribute("Update GisData", BodyParameter = 0)]
    public class GisDataUserOptions : IUserOptions, IReturn<UserOptionsResponse>
    {
        TrimProperty<bool> _displayGISinWebBrowser;

        [ApiMemberAttribute(Name = "GisDataUserOptionsDisplayGISinWebBrowser", DataType = "boolean", IsRequired = false)]
        [DataMemberAttribute(Name = "GisDataUserOptionsDisplayGISinWebBrowser")]
        public TrimProperty<bool> DisplayGISinWebBrowser
        {
            get
            {
                _displayGISinWebBrowser = this.setPropertyValue(_displayGISinWebBrowser, PropertyIds.GisDataUserOptionsDisplayGISinWebBrowser);
                return _displayGISinWebBrowser;
            }
            set
            {
                _displayGISinWebBrowser = value;
            }
        }

        /// <summary>
        /// String options are held as TrimStringProperty rather than TrimProperty&lt;string&gt;,
        /// and the metadata declares DataType "string" for them.
        /// </summary>
        TrimStringProperty _startPoint;

        [ApiMemberAttribute(Name = "GisDataUserOptionsStartPoint", DataType = "string", IsRequired = false)]
        [DataMemberAttribute(Name = "GisDataUserOptionsStartPoint")]
        public TrimStringProperty StartPoint
        {
            get
            {
                // Same write-back as the boolean getter above, now with a TrimStringProperty
                // field; the id GisDataUserOptionsStartPoint must match this option and its
                // DataMember name.
                _startPoint = this.setPropertyValue(_startPoint, PropertyIds.GisDataUserOptionsStartPoint);
                return _startPoint;
            }
            set
            {
                _startPoint = value;
            }
        }
      }
}
