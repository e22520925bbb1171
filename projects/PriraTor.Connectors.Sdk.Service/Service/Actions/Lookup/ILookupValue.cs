namespace PriraTor.Connectors.Sdk.Service.Actions.Lookup;

/// <summary>One lookup entry: Name is shown, Value is returned.</summary>
public interface ILookupValue
{
    string Name { get; }

    string Value { get; }
}
