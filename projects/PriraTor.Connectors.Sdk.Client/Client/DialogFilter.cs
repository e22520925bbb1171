using System;

namespace PriraTor.Connectors.Sdk.Client;

/// <summary>Which dialogs a connector may show in the current run.</summary>
[Flags]
public enum DialogFilter
{
    None = 0,
    /// <summary>Dialogs that ask the user for input.</summary>
    User = 1,
    /// <summary>Informational dialogs.</summary>
    Normal = 2,
}
