namespace PriraTor.Configuration.Models;

/// <summary>
/// A primary configuration object that can copy itself.
/// </summary>
public interface IPrimaryConfigurationObject<T> : IPrimaryConfigurationObject
{
    T DeepClone();
}
