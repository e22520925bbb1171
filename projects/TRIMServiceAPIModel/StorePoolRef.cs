/*
 * Defines the serializable reference for a store pool, tagged BaseObjectTypes.StorePool through
 * getTrimType. Both properties use the same pattern: the getter passes the field and a PropertyIds
 * member to setPropertyValue, stores the result and returns it, while the setter writes the field
 * directly.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using ServiceStack;
using ServiceStack.DataAnnotations;

// ReSharper disable InconsistentNaming

namespace IXVEVO.GARROLOR.ServiceModel
{
    [DataContract]
    public class StorePoolRef : TrimMainObjectRef
    {
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.StorePool;
        }

        private TrimStringProperty _name;

        /// <summary>
        /// Required in the API metadata and serialized as StorePoolName.
        /// </summary>
        [DataMember(Name = "StorePoolName")]
        [ApiMember(Name = "StorePoolName", DataType = "string", IsRequired = true)]
        public TrimStringProperty Name
        {
            get
            {
                _name = base.setPropertyValue(_name, PropertyIds.StorePoolName);
                return _name;
            }
            set
            {
                this._name = value;
            }
        }

        private TrimProperty<bool> _secCompliant;

        /// <summary>
        /// Boolean wrapper documented with DataType boolean, optional, and with no Verb, so the
        /// metadata does not tie it to GET.
        /// </summary>
        [DataMember(Name = "StorePoolSecCompliant")]
        [ApiMember(Name = "StorePoolSecCompliant", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> SecCompliant
        {
            get
            {
                _secCompliant = base.setPropertyValue(_secCompliant, PropertyIds.StorePoolSecCompliant);
                return _secCompliant;
            }
            set
            {
                this._secCompliant = value;
            }
        }
    }
}
