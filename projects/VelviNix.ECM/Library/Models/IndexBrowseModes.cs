namespace PriraTor.Connectors.VelviNix.Ecm.Library.Models
{
    /// <summary>
    /// The server form an index is opened in: add a child index, its information, or its links.
    /// </summary>
    public enum IndexBrowseModes
    {
        AddChild,
        InfoForm,
        LinksForm
    }
}
