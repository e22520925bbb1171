/*
 * Defines the exceptions the OCR SDK throws: a base type that carries an optional integer error
 * code and reports it through the internal Number property, plus eleven sealed subclasses, one per
 * failure category, that only pass their constructor arguments up to it. Callers can catch
 * SmartZoneOCRException to handle every OCR failure, or a subclass to handle one category. Every
 * class is marked serializable and declares the serialization constructor that the runtime calls
 * when rebuilding an instance.
 */
using System;
using System.Runtime.Serialization;

namespace Drarivan.SmartZoneOCRSdk
{
    /// <summary>
    /// Sits between SmartZoneException and the category types, and its only addition is overriding
    /// Number so that the code given to a constructor is the one reported.
    /// </summary>
    [Serializable]
    public class SmartZoneOCRException : SmartZoneException
    {
        #region Public Constructors

        /// <summary>
        /// Assigns neither a message nor a code, so Number returns whatever value the base left in
        /// the field.
        /// </summary>
        public SmartZoneOCRException()
        {
        }

        /// <summary>
        /// No base call is written, so the base's parameterless constructor runs first and supplies
        /// the message, then the code is stored.
        /// </summary>
        public SmartZoneOCRException(int errorNumber)
        {
            // The class declares no fields and is not partial, so localErrorNumber is a member
            // inherited from SmartZoneException.
            this.localErrorNumber = errorNumber;
        }

        /// <summary>
        /// Only the message is set; the code is not touched here, so Number falls back to the
        /// inherited field's value, which is 0 for an int nothing else assigned.
        /// </summary>
        public SmartZoneOCRException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// The only base-class constructor that sets both a custom message and a code; subclasses
        /// reach it through their own (int, string) overloads.
        /// </summary>
        public SmartZoneOCRException(int errorNumber, string message)
            : base(message)
        {
            this.localErrorNumber = errorNumber;
        }

        /// <summary>
        /// Keeps the original failure as InnerException, but no code can be given with this
        /// overload.
        /// </summary>
        public SmartZoneOCRException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Protected so each sealed subclass can chain its own serialization constructor to it; it
        /// reads nothing from the stored data beyond what the base constructor reads.
        /// </summary>
        protected SmartZoneOCRException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }

        #endregion

        #region Internal Properties

        /// <summary>
        /// Internal, so only code in this assembly can read the error code through this property;
        /// override means the base type declares Number as virtual or abstract.
        /// </summary>
        internal override int Number
        {
            get
            {
                return this.localErrorNumber;
            }
        }

        #endregion
    }

    #region SmartZone Serializable Exceptions

    /// <summary>
    /// Inside this namespace the unqualified name OutOfMemoryException binds to this type ahead of
    /// System.OutOfMemoryException from the using directive, so a catch block here must spell out
    /// System.OutOfMemoryException to catch the runtime's own error.
    /// </summary>
    [Serializable]
    public sealed class OutOfMemoryException : SmartZoneOCRException
    {
        #region Public Constructors

        public OutOfMemoryException()
            : base()
        {
        }
        /// <summary>
        /// Passing only a code gives this exception the base's default message with Number set to
        /// errorNumber.
        /// </summary>
        public OutOfMemoryException(int errorNumber)
            : base(errorNumber)
        {
        }

        public OutOfMemoryException(string message)
            : base(message)
        {
        }

        public OutOfMemoryException(int errorNumber, string message)
            : base(errorNumber, message)
        {
        }
        public OutOfMemoryException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Private because the class is sealed, so no derived type needs to chain to it; the
        /// serialization runtime can still call it.
        /// </summary>
        private OutOfMemoryException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }

        #endregion
    }

    /// <summary>
    /// A category type for bit-depth failures; like its siblings it adds no state and differs from
    /// the base only by type, so handlers tell the cases apart with catch clauses.
    /// </summary>
    [Serializable]
    public sealed class BitDepthException : SmartZoneOCRException
    {
        #region Public Constructors

        public BitDepthException()
            : base()
        {
        }
        public BitDepthException(int errorNumber)
            : base(errorNumber)
        {
        }

        public BitDepthException(string message)
            : base(message)
        {
        }

        public BitDepthException(int errorNumber, string message)
            : base(errorNumber, message)
        {
        }
        public BitDepthException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Forwards the serialized data unchanged to the base constructor.
        /// </summary>
        private BitDepthException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }

        #endregion
    }

    /// <summary>
    /// A category type for invalid-state failures; it carries the same optional code as the others.
    /// </summary>
    [Serializable]
    public sealed class InvalidStateException : SmartZoneOCRException
    {
        #region Public Constructors

        public InvalidStateException()
            : base()
        {
        }
        public InvalidStateException(int errorNumber)
            : base(errorNumber)
        {
        }

        public InvalidStateException(string message)
            : base(message)
        {
        }


        public InvalidStateException(int errorNumber, string message)
            : base(errorNumber, message)
        {
        }
        /// <summary>
        /// Wraps another exception as InnerException; no code is stored on this path.
        /// </summary>
        public InvalidStateException(string message, Exception innerException)
            : base(message, innerException)
        {

        }

        private InvalidStateException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }

        #endregion
    }

    /// <summary>
    /// A category type for invalid regular expressions; the underlying error can be kept as
    /// InnerException through the (string, Exception) overload.
    /// </summary>
    [Serializable]
    public sealed class InvalidRegularExpressionException : SmartZoneOCRException
    {
        #region Public Constructors

        public InvalidRegularExpressionException()
            : base()
        {
        }
        public InvalidRegularExpressionException(int errorNumber)
            : base(errorNumber)
        {
        }

        public InvalidRegularExpressionException(string message)
            : base(message)
        {
        }
        public InvalidRegularExpressionException(int errorNumber, string message)
            : base(errorNumber, message)
        {
        }
        public InvalidRegularExpressionException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        private InvalidRegularExpressionException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }

        #endregion
    }

    /// <summary>
    /// A category type for an empty data validation list.
    /// </summary>
    [Serializable]
    public sealed class EmptyDataValidationListException : SmartZoneOCRException
    {
        #region Public Constructors
        public EmptyDataValidationListException()
            : base()
        {
        }
        public EmptyDataValidationListException(int errorNumber)
            : base(errorNumber)
        {
        }

        public EmptyDataValidationListException(string message)
            : base(message)
        {
        }
        public EmptyDataValidationListException(int errorNumber, string message)
            : base(errorNumber, message)
        {
        }
        public EmptyDataValidationListException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        private EmptyDataValidationListException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }

        #endregion
    }

    /// <summary>
    /// A category type for invalid field types.
    /// </summary>
    [Serializable]
    public sealed class InvalidFieldTypeException : SmartZoneOCRException
    {
        #region Public Constructors

        public InvalidFieldTypeException()
            : base()
        {
        }
        public InvalidFieldTypeException(int errorNumber)
            : base(errorNumber)
        {
        }

        public InvalidFieldTypeException(string message)
            : base(message)
        {

        }

        public InvalidFieldTypeException(int errorNumber, string message)
            : base(errorNumber, message)
        {
        }
        public InvalidFieldTypeException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        private InvalidFieldTypeException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }

        #endregion
    }

    /// <summary>
    /// A category type for license failures, with the same constructor set as its siblings.
    /// </summary>
    [Serializable]
    public sealed class InvalidLicenseException : SmartZoneOCRException
    {
        #region Public Constructors

        public InvalidLicenseException()
            : base()
        {
        }
        public InvalidLicenseException(int errorNumber)
            : base(errorNumber)
        {
        }

        public InvalidLicenseException(string message)
            : base(message)
        {

        }

        public InvalidLicenseException(int errorNumber, string message)
            : base(errorNumber, message)
        {

        }

        /// <summary>
        /// Passes the inner exception up so the original cause stays reachable after this one is
        /// thrown.
        /// </summary>
        public InvalidLicenseException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        private InvalidLicenseException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {

        }

        #endregion
    }

    /// <summary>
    /// A category type for timeouts, kept separate from System.TimeoutException, so catching one
    /// does not catch the other.
    /// </summary>
    [Serializable]
    public sealed class TimeoutErrorException : SmartZoneOCRException
    {
        #region Public Constructors

        public TimeoutErrorException()
            : base()
        {
        }
        public TimeoutErrorException(int errorNumber)
            : base(errorNumber)
        {
        }

        public TimeoutErrorException(string message)
            : base(message)
        {
        }
        public TimeoutErrorException(int errorNumber, string message)
            : base(errorNumber, message)
        {
        }

        public TimeoutErrorException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        private TimeoutErrorException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }

        #endregion
    }

    /// <summary>
    /// A category type for when an image is not available.
    /// </summary>
    [Serializable]
    public sealed class ImageNotAvailableException : SmartZoneOCRException
    {
        #region Public Constructors

        public ImageNotAvailableException()
            : base()
        {
        }
        public ImageNotAvailableException(int errorNumber)
            : base(errorNumber)
        {
        }

        public ImageNotAvailableException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Sets both the message and the code through the base's (int, string) constructor.
        /// </summary>
        public ImageNotAvailableException(int errorNumber, string message)
            : base(errorNumber, message)
        {

        }
        public ImageNotAvailableException(string message, Exception innerException)
            : base(message, innerException)
        {

        }

        private ImageNotAvailableException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }

        #endregion
    }

    /// <summary>
    /// A category type for internal failures; code that catches every SDK failure should catch
    /// SmartZoneOCRException rather than this type.
    /// </summary>
    [Serializable]
    public sealed class InternalException : SmartZoneOCRException
    {
        #region Public Constructors

        public InternalException()
            : base()
        {
        }
        public InternalException(int errorNumber)
            : base(errorNumber)
        {
        }

        public InternalException(string message)
            : base(message)
        {
        }
        public InternalException(int errorNumber, string message)
            : base(errorNumber, message)
        {
        }
        public InternalException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        private InternalException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }

        #endregion
    }

    /// <summary>
    /// A category type for invalid areas, the last of the sealed subclasses.
    /// </summary>
    [Serializable]
    public sealed class InvalidAreaException : SmartZoneOCRException
    {
        #region Public Constructors

        public InvalidAreaException()
            : base()
        {
        }
        public InvalidAreaException(int errorNumber)
            : base(errorNumber)
        {
        }

        public InvalidAreaException(string message)
            : base(message)
        {

        }


        public InvalidAreaException(int errorNumber, string message)
            : base(errorNumber, message)
        {
        }
        public InvalidAreaException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Like every subclass serialization constructor here, it only forwards to the protected
        /// base constructor; any field added to a subclass would have to be read here to survive
        /// serialization.
        /// </summary>
        private InvalidAreaException(SerializationInfo serializationInfo, StreamingContext streamingContext)
            : base(serializationInfo, streamingContext)
        {
        }

        #endregion
    }
    #endregion
}
