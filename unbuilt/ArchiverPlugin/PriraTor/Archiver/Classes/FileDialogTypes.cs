/*
 * Lists the kinds of file dialog: open, save and folder browse.
 */
namespace PriraTor.Archiver.Classes
{
    using System.Xml.XPath;

    public enum FileDialogTypes
    {
        FileOpen,
        FileSave,
        FolderBrowse
    }
}
