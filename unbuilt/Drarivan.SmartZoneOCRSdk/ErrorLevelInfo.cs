namespace Drarivan.SmartZoneOCRSdk
{
    /// <summary>
    /// Specifies the ErrorLevelInfo of an <see cref="SmartZoneOcr">SmartZoneOcr</see> object.
    /// </summary>
    public enum ErrorLevelInfo
    {
        /// <summary>
        /// SmartZone should be used for error report.
        /// </summary>
        Production,
        /// <summary>
        /// Terse information is needed, but winnings are needed for fixing problems.
        /// </summary>
        Development,
        /// <summary>
        /// Rich and lots of error reports.This is used mostly for debugging.
        /// </summary>
        Detailed
    };    
}
