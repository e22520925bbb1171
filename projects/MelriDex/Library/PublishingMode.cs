namespace PriraTor.Connectors.MelriDex.Library
{
    /// <summary>
    /// Whether an upload publishes the document, unpublishes it, or leaves it to the server. The callers spell the
    /// two choices several ways: each spelling is one of the two values.
    /// </summary>
    public enum PublishingMode
    {
        Default = 0,
        Published = 1,
        Publish = Published,
        NoCycle = Published,
        Unpublished = 2,
        DoNotPublish = Unpublished,
        NoPublish = Unpublished
    }
}
