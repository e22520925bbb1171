using System;

namespace PriraTor.WebApps.Pages.Indexing;

/// <summary>
/// A kind of indexing queue a page offers.
/// </summary>
public class QueueType
{
    public Guid Id { get; set; }

    public string Name { get; set; }
}
