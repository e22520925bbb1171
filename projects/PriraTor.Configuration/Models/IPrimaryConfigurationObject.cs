namespace PriraTor.Configuration.Models;

/// <summary>
/// A named top-level configuration object (job, KFI, upload, route...) kept in its own list.
/// </summary>
public interface IPrimaryConfigurationObject
{
    string Name { get; set; }

    PrimaryMetaSettings Meta { get; }
}
