namespace PriraTor.Connectors.Sdk.Core;

/// <summary>Named by the connectors' using aliases (019's viewer items); no member of it is used.</summary>
public sealed class FileInfo
{
}
