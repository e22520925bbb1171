/*
 * Request body POSTed to /UserOptions/DashboardConfig with a single optional integer option. It
 * follows the same pattern: the getter refreshes the field through setPropertyValue, and the
 * setter assigns directly.
 */
using ServiceStack;
using ServiceStack.DataAnnotations;
using System.Runtime.Serialization;


namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Access Remote GARROLOR's dashboard settings
    /// </summary>
    [DataContract]
    [Route("/UserOptions/DashboardConfig", "POST")]
    [Api("Update DashboardConfig", BodyParameter = 0)]
    public class DashboardConfigUserOptions : IUserOptions, IReturn<UserOptionsResponse>
    {
        /// <summary>
        ///Gets or sets the value of the property <see cref="ItemLimit"/>.
        /// </summary>
        [DataMember(Name = "DashboardConfigUserOptionsItemLimit")]
        [ApiMember(Name = "DashboardConfigUserOptionsItemLimit", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> ItemLimit
        {
            get
            {
                // ItemLimit is a TrimProperty<int> with no range or sign check here. Zero or a
                // negative value passes through the setter unchanged and is then handed to
                // setPropertyValue on the next read.
                _itemLimit = this.setPropertyValue<TrimProperty<int>>(_itemLimit, PropertyIds.DashboardConfigUserOptionsItemLimit);
                return _itemLimit;
            }
            set
            {
                _itemLimit = value;
            }
        }
    
        private TrimProperty<int> _itemLimit;
    }
}
