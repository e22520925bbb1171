namespace Drarivan.SmartZoneICRSdk
{
    /// <summary>
    /// Controls whether code is compiled as a production or debug callback system object
    /// </summary>
    public enum ErrorLevelInfo
	{
        /// <summary>
        /// Support is not necessarily given to production (released) files. The production
        /// version of the system callback object has very little text or other strings in it.
        /// </summary>
        Production,
        /// <summary>
        /// Support is limited, but available
        /// Development includes verbose trace options
        /// DebugEventLog maintains its functionality
        /// LicenseServer verbose support
        /// </summary>
        Development,
        /// <summary>
        /// Full support is available for the debug SCB, especially
        /// if these files are sent back to us. All error
        /// messages are displayed, and popup message boxes and 
        /// debug windows are enabled.
        /// </summary>
        Detailed,
	}
}
