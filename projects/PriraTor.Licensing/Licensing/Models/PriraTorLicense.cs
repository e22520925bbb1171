namespace PriraTor.Licensing.Models
{
    /// <summary>The application's licence as the integration licence checks read it: product-wide flags and one module group a product area.</summary>
    public sealed class PriraTorLicense
    {
        public PriraTorLicense(MainLicense main, ModuleLicenses<EdrmsModuleLicenses> edrms, ModuleLicenses<UploadModuleLicenses> upload, ModuleLicenses<BulkImportModuleLicenses> bulk_import)
        {
            Main = main;
            Edrms = edrms;
            Upload = upload;
            BulkImport = bulk_import;
        }

        public MainLicense Main { get; }

        public ModuleLicenses<EdrmsModuleLicenses> Edrms { get; }

        public ModuleLicenses<UploadModuleLicenses> Upload { get; }

        public ModuleLicenses<BulkImportModuleLicenses> BulkImport { get; }
    }
}
