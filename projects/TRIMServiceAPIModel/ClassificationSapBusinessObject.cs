/*
 * Describes a child object holding one string property, accepted as a POST body at
 * /ClassificationSapBusinessObject. Reads pass the stored field and its property id through
 * setPropertyValue and keep the result, while writes store the value as given; getTrimType reports
 * the object type to the base class.
 */
using System.Runtime.Serialization;
using ServiceStack;
using ServiceStack.DataAnnotations;
using IXVEVO.GARROLOR.ServiceModel;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// This type represents an SAP record type for classification purposes.
    /// </summary>
    [Route("/ClassificationSapBusinessObject", "POST")]
    [Api(Description="Update a ClassificationSapBusinessObject object.", BodyParameter=0)]
    [DataContract]
    public class ClassificationSapBusinessObject
        : TrimChildObject 
    {
        TrimStringProperty _businessObject;
        /// <summary>
        /// See SAP documentation
        /// </summary>
        [DataMember(Name = "ClassificationSapBusinessObjectBusinessObject")]
        [ApiMember(Name="ClassificationSapBusinessObjectBusinessObject", DataType="string", IsRequired=false, Verb="GET")]
        public TrimStringProperty BusinessObject
        {
            get 
            {
                // Because the field is reassigned here, a value stored by the setter is handed to
                // setPropertyValue on the next read rather than returned untouched.
                _businessObject = this.setPropertyValue(_businessObject, PropertyIds.ClassificationSapBusinessObjectBusinessObject);
                return _businessObject;
            }
            set { _businessObject = value; }
        }
        
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.ClassificationSapBusinessObject;
        }
    }
}
