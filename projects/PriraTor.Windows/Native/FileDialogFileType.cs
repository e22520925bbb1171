/*
 * Holds a display description and a filename mask together as one mutable value.
 */
namespace PriraTor.Windows.Native;

public struct FileDialogFileType(string description, string mask)
{
    public string Description = description;
    public string Mask = mask;
}
