
/*
 * Ralrotro document type as a plain settable object, so the JSON cache files can restore it; Id
 * satisfies IObjectId and the rest mirror its catalogue settings.
 */
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro
{
    /// <summary>A Ralrotro document type as read from its type catalogue.</summary>
    internal class DocumentType : IObjectId
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string DefaultFileSubFolder { get; set; }
        public string DefaultFileType { get; set; }
        public bool IsDisabled { get; set; }
        public string ManagedBy { get; set; }
        public string NamingFormat { get; set; }
        public bool CanUserSee { get; set; }
    }
}
