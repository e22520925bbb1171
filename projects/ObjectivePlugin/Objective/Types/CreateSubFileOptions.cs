namespace ObjectivePlugin.Objective.Types
{
    /// <summary>
    /// What a new file is created with: from a "Create Sub File" or "Parent File New" value and the upload.
    /// </summary>
    public class CreateSubFileOptions
    {
        public string SubFileTypeId { get; set; }
        public string SubFileName { get; set; }
        public string HomeLocationId { get; set; }
        public string ParentFolderId { get; set; }
        public string FileSeriesId { get; set; }
        public string FileNumber { get; set; }
        public string DisposalScheduleId { get; set; }
        public string PrimaryKeyword { get; set; }
        public CatalogueFieldValue[] FieldValues { get; set; }
    }
}
