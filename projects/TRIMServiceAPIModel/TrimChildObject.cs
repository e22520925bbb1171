/*
 * Base for child objects that adds Delete and IgnoreOnUpdate flags and routes TrimType through
 * getTrimType.
 */
namespace IXVEVO.GARROLOR.ServiceModel
{
    using System.Runtime.Serialization;
    using ServiceStack;

    [DataContract]
    public class TrimChildObject : TrimObject
    {
        private BaseObjectTypes _trimType;

        /// <summary>
        /// Delete and IgnoreOnUpdate default to false when absent from the request.
        /// </summary>
        [DataMember]
        [ApiMember(Name = "Delete", DataType = "boolean", IsRequired = false)]
        public bool Delete { get; set; }

        [DataMember]
        [ApiMember(Name = "IgnoreOnUpdate", DataType = "boolean", IsRequired = false)]
        public bool IgnoreOnUpdate { get; set; }

        /// <summary>
        /// Subclasses override this to fix their type. Otherwise the value last assigned through
        /// the TrimType setter is returned.
        /// </summary>
        protected virtual BaseObjectTypes getTrimType()
        {
            return this._trimType;
        }

        [DataMember]
        public override BaseObjectTypes TrimType
        {
            get
            {
                return getTrimType();
            }
            set { this._trimType = value; }
        }
    }
}
