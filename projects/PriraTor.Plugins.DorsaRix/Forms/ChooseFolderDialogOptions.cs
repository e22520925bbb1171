/*
 * Holds six settable options with no logic of their own: two selection flags, a root folder path,
 * a file-type filter array and two further flags.
 */
namespace PriraTor.Plugins.DorsaRix.Forms
{
    internal class ChooseFolderDialogOptions
    {
        public bool CanSelectDocument { get; set; }
        public bool CanSelectFolder { get; set; }
        public string RootFolderPath { get; set; }
        public string[] FilterFileTypes { get; set; }
        public bool ForAssociations { get; set; }
        public bool OnlyShowBrowseTab { get; set; }
    }
}
