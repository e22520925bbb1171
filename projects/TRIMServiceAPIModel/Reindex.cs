using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Sends an indexing request to the event processor to update main text index on the object, indexes for additional fields or indexes for the content engine.
    /// </summary>
    [MainActionRoute]
    [Api(Description = "Sends an indexing request to the event processor to update main text index on the object, indexes for additional fields or indexes for the content engine.")]
    [DataContract]
    public class Reindex : BaseMainObjectMethod, IReturnVoid
    {
        /// <summary>
        /// index main text 
        /// </summary>
        [ApiMember(Name = "ReindexdoWordIndex", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "ReindexdoWordIndex")]
        public bool doWordIndex
        {
            // The three flags are independent; when all are false, none of the indexes is named.
            get;
            set;
        }
        /// <summary>
        /// index additional fields
        /// </summary>
        [ApiMember(Name = "ReindexdoAdditionalFields", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "ReindexdoAdditionalFields")]
        public bool doAdditionalFields
        {
            // Requests indexing of additional fields.
            get;
            set;
        }
        /// <summary>
        /// index for content
        /// </summary>
        [ApiMember(Name = "ReindexdoContentEngine", DataType = "boolean", IsRequired = false, Verb = "POST", Description = "")]
        [DataMember(Name = "ReindexdoContentEngine")]
        public bool doContentEngine
        {
            // Requests indexing for the content engine.
            get;
            set;
        }

  }


}
