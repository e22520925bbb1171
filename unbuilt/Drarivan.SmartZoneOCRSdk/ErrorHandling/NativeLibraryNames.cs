/*
 * Holds two native library file names as constants, which the compiler copies into every place
 * that uses them.
 */
namespace ErrorHandling {
    internal class NativeLibraryNames {
        internal const string LibraryName32 = "Drarivan.SmartZoneOCR5.Common.5.0.0.34.ssm";
        internal const string LibraryName64 = "Drarivan.SmartZoneOCR5.Common64.5.0.0.34.ssm";
        /// <summary>
        /// Debuggers step over this empty constructor.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Diagnostics.DebuggerStepThrough()]
        public NativeLibraryNames() {
        }
    }
}
