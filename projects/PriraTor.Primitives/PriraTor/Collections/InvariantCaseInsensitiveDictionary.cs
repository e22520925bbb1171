namespace PriraTor.Collections;

/// <summary>
/// A dictionary keyed by text that matches keys without regard to case, the same in every culture.
/// </summary>
public class InvariantCaseInsensitiveDictionary<TValue> : Dictionary<string, TValue>
{
    public InvariantCaseInsensitiveDictionary()
        : base(StringComparer.InvariantCultureIgnoreCase)
    {
    }

    public InvariantCaseInsensitiveDictionary(IDictionary<string, TValue> items)
        : base(items, StringComparer.InvariantCultureIgnoreCase)
    {
    }
}
