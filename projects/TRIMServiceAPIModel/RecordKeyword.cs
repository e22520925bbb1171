using System.Runtime.Serialization;
using ServiceStack;
using ServiceStack.DataAnnotations;
using IXVEVO.GARROLOR.ServiceModel;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// This type represents a keyword link between a record and a keyword.
    /// </summary>
    [Route("/RecordKeyword", "POST")]
    [Api(Description="Update a RecordKeyword object.", BodyParameter=0)]
    [DataContract]
    public class RecordKeyword
        : TrimChildObject 
    {
        /// <summary>
        /// Allowed values come from KeywordAttachMethod and are exposed as strings.
        /// </summary>
        TrimProperty<KeywordAttachMethod> _attachMethod;
        /// <summary>
        /// Evaluate as an expression to populate the keywords. Normally AttachMethod property is used.
        /// </summary>
        [DataMember(Name = "RecordKeywordAttachMethod")]
        [ApiAllowableValues("RecordKeywordAttachMethod", typeof(KeywordAttachMethod))]
        [ApiMember(Name="RecordKeywordAttachMethod", DataType="string", IsRequired=false, Verb="GET")]
        public TrimProperty<KeywordAttachMethod> AttachMethod
        {
            get 
            {
                _attachMethod = this.setPropertyValue(_attachMethod, PropertyIds.RecordKeywordAttachMethod);
                return _attachMethod;
            }
            set { _attachMethod = value; }
        }
        
        /// <summary>
        /// Meaningful only for free-form or audit keywords, so a controlled keyword may carry no
        /// description.
        /// </summary>
        TrimStringProperty _description;
        /// <summary>
        /// This is applicable when the KeywordType is free form or audit. Not applicable to a controlled keyword.
        /// </summary>
        [DataMember(Name = "RecordKeywordDescription")]
        [ApiMember(Name="RecordKeywordDescription", DataType="string", IsRequired=false, Verb="GET")]
        public TrimStringProperty Description
        {
            get 
            {
                _description = this.setPropertyValue(_description, PropertyIds.RecordKeywordDescription);
                return _description;
            }
            set { _description = value; }
        }
        
        KeywordRef _keyword;
        /// <summary>
        /// Reference to TrimKeyword object. References the keyword associated with this record.
        /// </summary>
        [DataMember(Name = "RecordKeywordKeyword")]
        [ApiMember(Name="RecordKeywordKeyword", DataType="object", IsRequired=false, Verb="GET")]
        public KeywordRef Keyword
        {
            get 
            {
                _keyword = this.setPropertyValue(_keyword, PropertyIds.RecordKeywordKeyword);
                return _keyword;
            }
            set { _keyword = value; }
        }
        
        /// <summary>
        /// Per its summary, this is used only when the keyword has DBID 0, meaning it is not yet
        /// tied to a stored record.
        /// </summary>
        TrimStringProperty _prompt;
        /// <summary>
        /// Value of prompt (if any) for the keyword. Used only when creating a keyword. This property is available for testing/administration 
        /// and is used when creating a TrimKeyword object that has no reference to a TRIM record (when TrimKeyword's DBID == 0). This recordKeyword is 
        /// returned when the keyword object is discarded - normally to the keyword collection that references this object.
        /// </summary>
        [DataMember(Name = "RecordKeywordPrompt")]
        [ApiMember(Name="RecordKeywordPrompt", DataType="string", IsRequired=false, Verb="GET")]
        public TrimStringProperty Prompt
        {
            get 
            {
                _prompt = this.setPropertyValue(_prompt, PropertyIds.RecordKeywordPrompt);
                return _prompt;
            }
            set { _prompt = value; }
        }
        
        /// <summary>
        /// Identifies this child object to the server as RecordKeyword.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.RecordKeyword;
        }
    }
}
