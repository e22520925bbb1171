namespace PriraTor.Configuration.Models;

/// <summary>
/// Refers to a configuration object of type T by its name and uid.
/// </summary>
public class NamedObjectReference<T>
{
    public static NamedObjectReference<T> EmptyReference => new();

    public string Name { get; set; } = string.Empty;

    public string Uid { get; set; } = string.Empty;

    public bool IsEmpty => string.IsNullOrEmpty(Name) && string.IsNullOrEmpty(Uid);
}
