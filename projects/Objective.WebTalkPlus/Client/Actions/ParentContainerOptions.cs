/*
 * Mutable options holder naming a parent by ID, file number or file series, with optional parent
 * folder or file and sub-folder or sub-file creation options; it has no logic of its own.
 */
using System.Collections.Generic;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Upload;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Client.Actions
{
    internal class ParentContainerOptions
    {
        public string ParentId { get; set; }
        public string FileNumber { get; set; }
        public string FileSeriesId { get; set; }
        public CreateParentFolderOptions ParentFolder { get; set; }
        public CreateParentFileOptions ParentFile { get; set; }
        public IReadOnlyList<CreateSubFolderOptions> SubFolders { get; set; }
        public CreateSubFileOptions SubFile { get; set; }
        public CreateSubFolderOptions SubFileFolder { get; set; }
    }
}
