/*
 * Describes one batch field by name and number, together with the API meta-object it belongs to;
 * nullable members may be absent.
 */
using BBREAPI7;
using System.Reflection;

namespace PriraTor.Connectors.RaisersEdge.Library.Types
{
    [Obfuscation(Exclude = true)]
    internal class BatchField
    {
        public string FieldName { get; set; }

        public int FieldNumber { get; set; }

        public int? Sequence { get; set; }

        public bbMetaObjects MetaObjectId { get; set; }

        public int? ObjectId { get; set; }

        public int? ObjectSequence { get; set; }

        public bool IsHidden { get; set; }
    }
}
