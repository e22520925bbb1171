/*
 * Defines the serializable reference for a stop word, tagged BaseObjectTypes.StopWord through
 * getTrimType. Its single Name property reads through the inherited setPropertyValue with
 * PropertyIds.StopWordName, keeping the returned value in its field.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using ServiceStack;
using ServiceStack.DataAnnotations;

// ReSharper disable InconsistentNaming

namespace IXVEVO.GARROLOR.ServiceModel
{
    [DataContract]
    public class StopWordRef : TrimMainObjectRef
    {
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.StopWord;
        }

        private TrimStringProperty _name;

        /// <summary>
        /// IsRequired = true marks the name as mandatory in the API metadata. It has no Verb
        /// restriction and is serialized as StopWordName.
        /// </summary>
        [DataMember(Name = "StopWordName")]
        [ApiMember(Name = "StopWordName", DataType = "string", IsRequired = true)]
        public TrimStringProperty Name
        {
            get
            {
                _name = base.setPropertyValue(_name, PropertyIds.StopWordName);
                return _name;
            }
            set
            {
                this._name = value;
            }
        }
    }
}
