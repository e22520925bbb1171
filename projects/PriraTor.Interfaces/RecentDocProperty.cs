namespace PriraTor.Interfaces
{
    /// <summary>
    /// The property ids the host passes to IConnection.RecentDocumentProperty (131); Description asks for the
    /// name of the value the others return.
    /// </summary>
    public enum RecentDocProperty
    {
        Id = 0,
        UniqueKey = 1,
        Description = 2,
        Numpages = 3,
        PageID = 4
    }
}
