using System;
using System.Collections.Generic;

namespace PriraTor.Connectors.MelriDex.Library
{
    /// <summary>
    /// What an upload sets on the document after its content: each value left unset is left as the server has it.
    /// </summary>
    public class UploadDocumentProperties
    {
        public string DocumentName { get; set; }

        public string VersionComments { get; set; }

        public int? DocumentTypeID { get; set; }

        public string Author { get; set; }

        public string Description { get; set; }

        public string UpdateInstructions { get; set; }

        public string Source { get; set; }

        public string Language { get; set; }

        public short Importance { get; set; }

        public int PercentComplete { get; set; }

        public DateTime? CompletionDate { get; set; }

        /// <summary>
        /// 0 no retention, 1 forever, 2 until the retention date.
        /// </summary>
        public int RetentionStatus { get; set; }

        public DateTime? RetentionDate { get; set; }

        public string Owner { get; set; }

        public string Keywords { get; set; }

        public string Comments { get; set; }

        public List<UpdatePropertySet> PropertySets { get; set; }

        public FlowStartProperties StartWorkflow { get; set; }

        public PublishingMode Publish { get; set; }

        public List<AssociatedDocument> DocumentAssociations { get; set; }
    }
}
