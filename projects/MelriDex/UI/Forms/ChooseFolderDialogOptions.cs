using System.Collections.Generic;

namespace PriraTor.Connectors.MelriDex.UI.Forms
{
    /// <summary>
    /// What ChooseFolder_Form offers: where it starts, what may be chosen, and which documents it lists.
    /// </summary>
    public class ChooseFolderDialogOptions
    {
        public bool CanSelectDocument { get; set; }

        public bool CanSelectFolder { get; set; }

        /// <summary>
        /// The extensions (".pdf") of the documents listed; null or empty lists them all.
        /// </summary>
        public List<string> FilterFileTypes { get; set; }

        /// <summary>
        /// The library or folder the tree starts at; empty starts at the list of libraries.
        /// </summary>
        public string RootFolderPath { get; set; }

        /// <summary>
        /// Whether the user also chooses how the chosen document is associated.
        /// </summary>
        public bool ForAssociations { get; set; }
    }
}
