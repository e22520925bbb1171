/*
 * Names the kind of file dialog to show: open, save or folder.
 */
namespace PriraTor.Windows.Native;

public enum FileDialogTypes
{
    FileOpen,
    FileSave,
    FolderBrowse,
}
