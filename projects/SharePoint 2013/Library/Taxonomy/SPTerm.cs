/*
 * Carries one taxonomy term's name, its id and its term set's id.
 */
using System;

namespace PriraTor.Connectors.SharePoint2013.Library.Taxonomy
{
    public class SPTerm
    {
        public string Name { get; set; }
        public Guid TermId { get; set; }
        public Guid TermSetId { get; set; }
    }
}
