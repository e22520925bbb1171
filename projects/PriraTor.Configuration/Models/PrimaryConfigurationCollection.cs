namespace PriraTor.Configuration.Models;

/// <summary>
/// A list of named top-level configuration objects.
/// </summary>
public class PrimaryConfigurationCollection<T> : List<T>
    where T : class, IPrimaryConfigurationObject<T>
{
    /// <summary>The first item with this name, ignoring case, or null.</summary>
    public T ItemOrNullByName(string name)
    {
        return this.FirstOrDefault(item => string.Equals(item.Name, name, StringComparison.CurrentCultureIgnoreCase));
    }
}
