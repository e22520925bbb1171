/*
 * Request to move documents between folders: the source and target folder ids as strings and the
 * document ids listed under docs.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class MoveDocumentsRequest
    {
        #region Nullable Properties

        [DataMember(Name = "fromFolderId", EmitDefaultValue = false)]
        public string FromFolderId { get; set; }

        [DataMember(Name = "toFolderId", EmitDefaultValue = false)]
        public string ToFolderId { get; set; }

        [DataMember(Name = "docs", EmitDefaultValue = false)]
        public List<string> Docs { get; set; }

        #endregion
    }
}
