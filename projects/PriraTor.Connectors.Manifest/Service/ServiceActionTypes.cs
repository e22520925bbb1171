namespace PriraTor.Connectors.Manifest.Service;

/// <summary>The kinds of service action (one per action interface of the service SDK).</summary>
public enum ServiceActionTypes
{
    None,
    Browse,
    Download,
    Lookup,
    Search,
    Upload
}
