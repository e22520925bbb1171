namespace PriraTor.Licensing.Models
{
    /// <summary>The licence's product-wide flags.</summary>
    public sealed class MainLicense
    {
        public MainLicense(bool edrms)
        {
            Edrms = edrms;
        }

        /// <summary>EDRMS output is licensed at all.</summary>
        public bool Edrms { get; }
    }
}
