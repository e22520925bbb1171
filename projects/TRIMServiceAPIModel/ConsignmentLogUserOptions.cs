/*
 * Request body POSTed to /UserOptions/ConsignmentLog that carries one optional boolean. Its getter
 * routes the private field through setPropertyValue with its PropertyIds key before returning it;
 * its setter only stores the value.
 */
using ServiceStack;
using ServiceStack.DataAnnotations;
using System.Runtime.Serialization;


namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Access Remote GARROLOR's consignmentlog settings
    /// </summary>
    [DataContract]
    [Route("/UserOptions/ConsignmentLog", "POST")]
    [Api("Update ConsignmentLog", BodyParameter = 0)]
    public class ConsignmentLogUserOptions : IUserOptions, IReturn<UserOptionsResponse>
    {
        /// <summary>
        ///Gets or sets the value of the property <see cref="ShowApprovals"/>.
        /// </summary>
        [DataMember(Name = "ConsignmentLogUserOptionsShowApprovals")]
        [ApiMember(Name = "ConsignmentLogUserOptionsShowApprovals", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> ShowApprovals
        {
            get
            {
                // The result of setPropertyValue replaces the field, so reading ShowApprovals may
                // change what a later read starts from. The wire name is
                // ConsignmentLogUserOptionsShowApprovals.
                _showApprovals = this.setPropertyValue<TrimProperty<bool>>(_showApprovals, PropertyIds.ConsignmentLogUserOptionsShowApprovals);
                return _showApprovals;
            }
            set
            {
                _showApprovals = value;
            }
        }
    
        private TrimProperty<bool> _showApprovals;
    }
}
