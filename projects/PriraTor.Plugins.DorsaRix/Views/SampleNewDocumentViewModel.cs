/*
 * Design-time subclass that builds the dialog from a fixed sample path and swaps the server
 * lookups for canned data.
 */
using System.Collections.Generic;

namespace PriraTor.Plugins.DorsaRix.Views
{
    public class SampleNewDocumentViewModel : NewDocumentViewModel
    {
        /// <summary>
        /// Null connection and window are passed in; the domain becomes "Sample Client Library".
        /// </summary>
        public SampleNewDocumentViewModel() : base(null, @"C:\Sample.pdf", @"\Sample Client Library\Scanned Documents", null)
        {

        }

        protected override IEnumerable<DocumentTypeOption> GetDocumentTypeOptions()
        {
            return new List<DocumentTypeOption>
            {
                new DocumentTypeOption("Generic", null),
                new DocumentTypeOption("Correspondence", null)
            };
        }

        protected override PropertySetViewModel GetDocumentTypePropertySet()
        {
            // Shows a sample set whenever a non-generic type is chosen.
            return new SamplePropertySetViewModel();
        }

        protected override IEnumerable<PropertySetOption> GetPropertySetOptions()
        {
            // A null list keeps CanAddPropertySets false.
            return null;
        }
    }
}
