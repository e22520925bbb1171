namespace PriraTor.Connectors.PriraTorServer.UI.Wpf.ImportQueueDocumentDialog
{
    /// <summary>
    /// One row of the import dialog: a queue item with its times and files as display text.
    /// </summary>
    public class DocumentQueueItemViewModel
    {
        public Guid Id { get; set; }

        public string CreatedTime { get; set; }

        public string ModifiedTime { get; set; }

        public string Subject { get; set; }

        public string[] Files { get; set; }
    }
}
