/*
 * A document to be associated with an uploaded one, given by its path and its relation.
 */
namespace PriraTor.Connectors.MelriDex.Library
{
    public class AssociatedDocument
    {
        public string AssociatedDocumentPath { get; set; }

        public AssociationTypes AssociationType { get; set; }
    }
}
