/*
 * Tracks a progress display's status text and a value counted up to StatusMax, and reports whether
 * the user cancelled.
 */
using System;

namespace PriraTor.Connectors.Sdk.Client;

/// <summary>One progress display; disposing it closes it.</summary>
public interface IProgressItem : IDisposable
{
    string StatusMessage { get; set; }

    int StatusValue { get; set; }

    int StatusMax { get; set; }

    bool UserCancelled { get; }

    void Update(string status, int value);

    void Complete(string message);
}
