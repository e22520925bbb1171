namespace PriraTor.Connectors.Sdk.Client.Actions.Upload;

/// <summary>Field type names of upload fields.</summary>
public static class IntegrationDataTypes
{
    public const string STRING = "String";
    public const string INTEGER = "Integer";
}
