/*
 * Defines two sealed, serializable exception types that derive from SmartZoneOCRException and add
 * no state or behavior of their own. Every constructor passes its arguments unchanged to the
 * matching base constructor. Callers can therefore tell the two failures apart only by type, while
 * the message, error number and inner exception are handled by the base class.
 */
namespace Drarivan.SmartZoneOCRSdk
{
    /// <summary>
    /// The Serializable attribute, together with the private constructor taking SerializationInfo,
    /// lets a formatter rebuild this exception after serialization. Because the class is sealed,
    /// that constructor can stay private, since no subclass needs to chain to it.
    /// </summary>
    [System.Serializable()]
    public sealed class LoadingDataFilesException : SmartZoneOCRException
    {

        /// <summary>
        /// These two debugger attributes, repeated on every constructor, make the debugger step
        /// over the forwarding bodies instead of stopping inside them.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Diagnostics.DebuggerStepThrough()]
        public LoadingDataFilesException() : base()
        {
        }

        /// <summary>
        /// The error number is forwarded without any check, so its range and meaning come from the
        /// base class.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Diagnostics.DebuggerStepThrough()]
        public LoadingDataFilesException(int errorNumber) : base(errorNumber)
        {
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Diagnostics.DebuggerStepThrough()]
        public LoadingDataFilesException(string message) : base(message)
        {
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Diagnostics.DebuggerStepThrough()]
        public LoadingDataFilesException(int errorNumber, string message) : base(errorNumber, message)
        {
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Diagnostics.DebuggerStepThrough()]
        public LoadingDataFilesException(string message, System.Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Used only during deserialization, to restore the base exception's state from the
        /// serialized data.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Diagnostics.DebuggerStepThrough()]
        private LoadingDataFilesException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }

    /// <summary>
    /// Offers the same constructor set as the exception above, so it can be thrown with the same
    /// argument combinations.
    /// </summary>
    [System.Serializable()]
    public sealed class UnsupportedClassifierException : SmartZoneOCRException
    {

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Diagnostics.DebuggerStepThrough()]
        public UnsupportedClassifierException() : base()
        {
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Diagnostics.DebuggerStepThrough()]
        public UnsupportedClassifierException(int errorNumber) : base(errorNumber)
        {
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Diagnostics.DebuggerStepThrough()]
        public UnsupportedClassifierException(string message) : base(message)
        {
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Diagnostics.DebuggerStepThrough()]
        public UnsupportedClassifierException(int errorNumber, string message) : base(errorNumber, message)
        {
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Diagnostics.DebuggerStepThrough()]
        public UnsupportedClassifierException(string message, System.Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Deserialization constructor, kept private for the same reason as the one above.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.Diagnostics.DebuggerStepThrough()]
        private UnsupportedClassifierException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
}
