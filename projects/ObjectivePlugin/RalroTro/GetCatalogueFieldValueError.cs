using System;

namespace ObjectivePlugin.RalroTro
{
    /// <summary>
    /// A catalogue field value that cannot be read.
    /// </summary>
    public class GetCatalogueFieldValueError : Exception
    {
        public GetCatalogueFieldValueError(string field_name, string reason)
            : base(string.Format("Get catalogue field '{0}' value failed: {1}", field_name, reason))
        {
        }
    }
}
