namespace PriraTor.Connectors.QuabeVex.ContentManager.Library
{
    /// <summary>
    /// A download of the document of the record with that Uri.
    /// </summary>
    internal class FileDataV2
    {
        public long Uri { get; set; }
    }
}
