namespace Drarivan.SmartZoneOCRSdk
{
    /// <summary>
    /// Specifies the EvaluationMode of an <see cref="SmartZoneOcr">SmartZoneOcr</see> object.
    /// </summary>
    public enum EvaluationMode
    {
        /// <summary>
        /// The trial dialog opens when the SZOverride function is called
        /// </summary>
        TrialDialog,

        /// <summary>
        /// The timeout occurs instead of a dialog
        /// </summary>
        Timeout 
    };
}
