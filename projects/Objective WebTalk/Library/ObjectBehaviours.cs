/*
 * Offers a fixed set of ObjectBehaviour values, each property wrapping one string literal such as
 * "none" or "references=folders". Every property is expression-bodied, so each read builds a new
 * instance.
 */
namespace PriraTor.Connectors.ObjectiveWebTalk.Library
{
    static class ObjectBehaviours
    {
        /// <summary>
        /// Each access returns a fresh object, and ObjectBehaviour does not override Equals. So two
        /// reads of the same property are not equal as references, and comparisons have to use
        /// Value.
        /// </summary>
        public static ObjectBehaviour None => new ObjectBehaviour("none");
        public static ObjectBehaviour ClassName => new ObjectBehaviour("className");
        public static ObjectBehaviour IdObject => new ObjectBehaviour("idObject");
        public static ObjectBehaviour ReferencesByFolders => new ObjectBehaviour("references=folders");
        public static ObjectBehaviour RecordsReferencesByFolder => new ObjectBehaviour("references=recordsbyfolder");
        public static ObjectBehaviour PhysicalReferencesByFolders => new ObjectBehaviour("references=physicalbyfolders");
        public static ObjectBehaviour PhysicalReferencesByRepository => new ObjectBehaviour("references=physicalbyrepository");
        public static ObjectBehaviour ReferencesByMembership => new ObjectBehaviour("references=membership");
        public static ObjectBehaviour Security => new ObjectBehaviour("security");
        public static ObjectBehaviour Document => new ObjectBehaviour("document");
        public static ObjectBehaviour Renditions => new ObjectBehaviour("renditions");
        public static ObjectBehaviour Versions => new ObjectBehaviour("versions");
        public static ObjectBehaviour DocumentSummary => new ObjectBehaviour("documentsummary");
        public static ObjectBehaviour Container => new ObjectBehaviour("container");
        public static ObjectBehaviour Icon => new ObjectBehaviour("icon");
        public static ObjectBehaviour Approvals => new ObjectBehaviour("approvals");
    }
}
