namespace PriraTor.Connectors.Sdk.Client.Actions.DataSource;

/// <summary>The output parameter a lookup query writes its result to.</summary>
public class DataSourceOutputParameter
{
    public DataSourceOutputParameter(string name, DataSourceParameterTypes type, int size)
    {
        Name = name;
        Type = type;
        Size = size;
    }

    public string Name { get; }

    public DataSourceParameterTypes Type { get; }

    public int Size { get; }
}
