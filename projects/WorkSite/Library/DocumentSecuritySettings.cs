/*
 * Holds security options for a document. The nullable flags keep "not given" apart from false.
 */
namespace PriraTor.Connectors.WorkSite.Library
{
    internal class DocumentSecuritySettings
    {
        public string DefaultVisibility { get; set; }
        public bool? IncludeExternalMembers { get; set; }
        public bool? Inherited { get; set; }
        public string UserACLs { get; set; }
        public string GroupACLs { get; set; }
    }
}
