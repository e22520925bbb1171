/*
 * Defines the POST /UserOptions/Reporter request with two integer adjustment options, answered
 * with a UserOptionsResponse. Each getter runs its backing field through setPropertyValue with its
 * PropertyIds value and keeps the result, while setters store values directly.
 */
using System.Runtime.Serialization;
using ServiceStack;


namespace IXVEVO.GARROLOR.ServiceModel
{
    [DataContract]
    [Route("/UserOptions/Reporter", "POST")]
    [Api("Update Reporter", BodyParameter = 0)]
    public class ReporterUserOptions : IUserOptions, IReturn<UserOptionsResponse>
    {

        /// <summary>
        /// Documented as optional; serialized under the prefixed name, not "HorizontalAdjustment".
        /// </summary>
        [ApiMember(Name = "ReporterUserOptionsHorizontalAdjustment", DataType = "integer", IsRequired = false)]
        [DataMember(Name = "ReporterUserOptionsHorizontalAdjustment")]
        public TrimProperty<int> HorizontalAdjustment
        {
            get 
            {
                // Writing the result back means a null field may be replaced on first read.
                _horizontalAdjustment = this.setPropertyValue(_horizontalAdjustment, PropertyIds.ReporterUserOptionsHorizontalAdjustment);
                return _horizontalAdjustment; 
            }
            set { _horizontalAdjustment = value; }
        }
        private TrimProperty<int> _horizontalAdjustment = null;

        [ApiMember(Name = "ReporterUserOptionsVerticalAdjustment", DataType = "integer", IsRequired = false)]
        [DataMember(Name = "ReporterUserOptionsVerticalAdjustment")]
        public TrimProperty<int> VerticalAdjustment
        {
            get 
            {
                _verticalAdjustment = this.setPropertyValue(_verticalAdjustment, PropertyIds.ReporterUserOptionsVerticalAdjustment);
                return _verticalAdjustment; 
            }
            // Stores the given wrapper as is; setPropertyValue runs only on the next read.
            set { _verticalAdjustment = value; }
        }
        private TrimProperty<int> _verticalAdjustment = null;
    }
}
