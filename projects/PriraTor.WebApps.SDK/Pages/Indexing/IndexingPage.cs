namespace PriraTor.WebApps.Pages.Indexing;

/// <summary>
/// A page of the WebApps server that documents are uploaded to for indexing.
/// </summary>
public class IndexingPage
{
    public string Id { get; set; }

    public string Name { get; set; }
}
