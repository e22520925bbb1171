/*
 * Represents a stop word as a POST body for /StopWord. Its single data member, Name, is read
 * through setPropertyValue with the StopWordName key, and replies are typed as StopWordsResponse.
 */
using System.Runtime.Serialization;
using ServiceStack;


namespace IXVEVO.GARROLOR.ServiceModel {
    [Route("/StopWord", Verbs="POST")]
    [Api("Update a StopWord object.", BodyParameter=0)]
    [DataContract]
    public class StopWord : TrimMainObject, IReturn<StopWordsResponse> {
        protected override BaseObjectTypes getTrimType() {
            return BaseObjectTypes.StopWord;
        }

        #region DataMembers

        /// <summary>
        /// Name is the only member and is marked required in the API description.
        /// </summary>
        private TrimStringProperty _name;
        [DataMember(Name = "StopWordName")]
        [ApiMember(Name = "StopWordName", DataType = "string", IsRequired = true)]	
        public TrimStringProperty Name 
        { 
            get
            {
                _name = setPropertyValue<TrimStringProperty>(_name, PropertyIds.StopWordName);
                return _name;
            }
            set { _name = value;} 
        }

        #endregion
    }
}
