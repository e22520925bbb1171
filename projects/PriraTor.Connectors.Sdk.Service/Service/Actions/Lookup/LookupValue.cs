namespace PriraTor.Connectors.Sdk.Service.Actions.Lookup;

/// <summary>One lookup entry: Name is shown, Value is returned.</summary>
public class LookupValue : ILookupValue
{
    public string Name { get; set; }

    public string Value { get; set; }
}
