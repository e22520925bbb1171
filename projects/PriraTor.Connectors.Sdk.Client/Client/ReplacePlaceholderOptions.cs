namespace PriraTor.Connectors.Sdk.Client;

/// <summary>Options of IContext.ReplacePlaceholders.</summary>
public class ReplacePlaceholderOptions
{
    /// <summary>Also replace secure placeholders (passwords, secrets).</summary>
    public bool IncludeSecurePlaceholders { get; set; }
}
