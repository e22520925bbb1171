namespace PriraTor.Connectors.VelviNix.Ecm.Settings
{
    /// <summary>
    /// A note the Add Note action offers, with its text.
    /// </summary>
    public class NoteTemplate
    {
        public string Title { get; set; }

        public string Text { get; set; }
    }
}
