/*
 * Represents a store pool as a POST body for /StorePool. It reports BaseObjectTypes.StorePool to
 * the base and declares StorePoolsResponse as its reply type. Both members read through
 * setPropertyValue with their PropertyIds key and keep the returned value in the backing field.
 */
using System.Runtime.Serialization;
using ServiceStack;


namespace IXVEVO.GARROLOR.ServiceModel {
    [Route("/StorePool", Verbs="POST")]
    [Api("Update a StorePool object.", BodyParameter=0)]
    [DataContract]
    public class StorePool : TrimMainObject, IReturn<StorePoolsResponse> {
        protected override BaseObjectTypes getTrimType() {
            return BaseObjectTypes.StorePool;
        }

        #region DataMembers
        private TrimStringProperty _name;
        [DataMember(Name = "StorePoolName")]
        [ApiMember(Name = "StorePoolName", DataType = "string", IsRequired = true)]	
        public TrimStringProperty Name 
        { 
            get
            {
                _name = setPropertyValue<TrimStringProperty>(_name, PropertyIds.StorePoolName);
                return _name;
            }
            set { _name = value;} 
        }

        /// <summary>
        /// SecCompliant is optional and documented as boolean, unlike Name above, which is marked
        /// required.
        /// </summary>
        private TrimProperty<bool> _secCompliant;
        [DataMember(Name = "StorePoolSecCompliant")]
        [ApiMember(Name = "StorePoolSecCompliant", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> SecCompliant 
        { 
            get
            {
                _secCompliant = setPropertyValue<TrimProperty<bool>>(_secCompliant, PropertyIds.StorePoolSecCompliant);
                return _secCompliant;
            }
            set { _secCompliant = value;} 
        }

        #endregion
    }
}
