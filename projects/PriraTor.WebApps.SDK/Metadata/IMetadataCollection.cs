using System.Collections.Generic;

namespace PriraTor.WebApps.Metadata;

/// <summary>
/// The metadata items sent with a document or form.
/// </summary>
public interface IMetadataCollection : IEnumerable<IMetaDataItem>
{
}
