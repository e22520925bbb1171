// Stands in for DotCMIS.Data.Impl's repository information and property definition (not served), read from the
// AtomPub service document and type entries.
using DotCMIS.Enums;

namespace DotCMIS.Data.Impl
{
    internal sealed class RepositoryInfo : IRepositoryInfo
    {
        public string Id { get; set; }
        public string RootFolderId { get; set; }
    }

    internal sealed class PropertyDefinition : IPropertyDefinition
    {
        public string Id { get; set; }
        public PropertyType PropertyType { get; set; }
    }
}
