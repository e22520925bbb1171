/*
 * Describes a link from one document to another: a path plus one of five association kinds,
 * numbered 0 through 4.
 */
namespace DorsaRix.Interfaces
{
    public static class Associations
    {
        public enum AssociationType
        {
            Related = 0,
            Rendition = 1,
            CopyOf = 2,
            ParentDocument = 3,
            DerivedFrom = 4,
        }

        public struct AssociatedDocument
        {
            public string AssociatedDocumentPath;
            public AssociationType AssociationType;
        }
    }
}
