namespace PriraTor.Connectors.VelviNix.Ecm.Library.CMIS
{
    /// <summary>
    /// Object type ids of the VelviNix ECM CMIS repository.
    /// </summary>
    internal static class ObjectTypes
    {
        public const string Document = "t1DocumentType";
        public const string IndexEntry = "t1IndexEntryType";
        public const string Class = "t1ClassType";
        public const string QuickAddProfile = "t1QuickAddProfileType";
        public const string Member = "t1MemberType";
        public const string DocumentCopyRelationship = "t1DocumentCopyRelationshipType";
    }
}
