/*
 * A design-time subclass passes a fixed sample file and folder to the base constructor. It
 * replaces the server-backed lists with fixed values: two document types, one sample property set
 * and no property-set options.
 */
using System.Collections.Generic;
using PriraTor.Connectors.MelriDex.Library;

namespace PriraTor.Connectors.MelriDex.UI.ViewModels
{
    public class SampleNewDocumentViewModel : NewDocumentViewModel
    {
        public SampleNewDocumentViewModel()
            : base(null, null, @"C:\Sample.pdf", @"\ezsc Client Library\Scanned Documents", null)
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
            return new SamplePropertySetViewModel();
        }

        protected override IEnumerable<PropertySetOption> GetPropertySetOptions()
        {
            // Null leaves PropertySets null, which the base code guards with null checks.
            return null;
        }
    }
}
