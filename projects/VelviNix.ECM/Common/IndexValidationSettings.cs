namespace PriraTor.Connectors.VelviNix.Ecm.Common
{
    /// <summary>
    /// The settings of one index validation run.
    /// </summary>
    public class IndexValidationSettings
    {
        public string LookupQuery { get; set; }

        public IndexValidationModes ValidationMode { get; set; }
    }
}
