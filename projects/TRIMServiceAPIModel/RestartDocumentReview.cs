using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Restart document review process on this record. 
    /// </summary>
    [MainActionRoute]
    [Api(Description = "Restart document review process on this record. ")]
    [DataContract]
    public class RestartDocumentReview : BaseMainObjectMethod
    {
        /// <summary>
        /// Enum that helps you specify the type of 
        /// object that your Request applies to. 
        /// This might be a main object or a config item.
        /// </summary>
        public RestartDocumentReview()
        {
            // The route serves only Record objects; this value is what the handler uses to pick
            // the object type, so changing it sends the request to a different kind of object.
            TrimType = BaseObjectTypes.Record;
        }

        /// <summary>
        /// True sets the document review state to reviewing, false sets it to editing.
        /// </summary>
        [ApiMember(Name = "RestartDocumentReviewSetToReviewed", DataType = "boolean", IsRequired = true, Verb = "POST", Description = "Set parameter setToReviewed to true will set the document review state to reviewing and false will set review state to editing.")]
        [DataMember(Name = "RestartDocumentReviewSetToReviewed")]
        public bool SetToReviewed { get; set; }

        /// <summary>
        /// The wire name is prefixed with the action name so it cannot clash with same-named
        /// parameters of other actions sharing the route. Renaming the DataMember breaks existing
        /// clients.
        /// </summary>
        [ApiMember(Name = "RestartDocumentReviewClearReviewerFlags", DataType = "boolean", IsRequired = true, Verb = "POST", Description = "Set parameter clearReviewerFlags to true will reset completion status for document reviewers.")]
        [DataMember(Name = "RestartDocumentReviewClearReviewerFlags")]
        public bool ClearReviewerFlags { get; set; }

    }


}
