using System;

namespace PriraTor.WebApps.Pages.Indexing;

/// <summary>
/// An indexing queue of a queue type, holding the uploaded documents.
/// </summary>
public class Queue
{
    public Guid Id { get; set; }

    public string Name { get; set; }
}
