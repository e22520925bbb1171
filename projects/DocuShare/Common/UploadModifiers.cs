namespace PriraTor.Connectors.DocuShare.Common
{
    /// <summary>
    /// The tokens an upload's "DocuShare Folder/File" value may end with, before an object number
    /// ("Invoices -af 42"): create a file in, append to, prepend to or replace the object with that number.
    /// </summary>
    internal static class UploadModifiers
    {
        public const string CF = "cf";
        public const string AF = "af";
        public const string PF = "pf";
        public const string RF = "rf";

        public static readonly string[] Tokens = { CF, AF, PF, RF };
    }
}
