/*
 * String class names for object kinds: document (general, electronic, physical), file (general,
 * physical), folder and home folder.
 */
namespace PriraTor.Connectors.ObjectiveWebTalk.Library
{
    internal static class ObjectClasses
    {
        public const string Document = "document";
        public const string ElectronicDocument = "eDocument";
        public const string PhysicalDocument = "phyDocument";
        public const string File = "file";
        public const string PhysicalFile = "phyFile";
        public const string Folder = "folder";
        public const string HomeFolder = "homeFolder";
    }
}
