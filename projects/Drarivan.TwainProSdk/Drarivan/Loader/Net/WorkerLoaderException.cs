using System;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Serialization;
using System.Diagnostics;

namespace Drarivan.Loader.Net
{
    /// <summary>
    /// Serializable so it can cross application-domain boundaries. It adds no state of its own, so
    /// its serialization constructor only defers to the base.
    /// </summary>
    [Serializable()]
    internal class WorkerLoaderException : System.Exception, System.Runtime.Serialization.ISerializable
    {
        [DebuggerNonUserCode()]
        [DebuggerStepThrough()]
        public WorkerLoaderException()
            : base()
        {
        }

        [DebuggerNonUserCode()]
        [DebuggerStepThrough()]
        public WorkerLoaderException(string message)
            : base(message)
        {
        }

        [DebuggerNonUserCode()]
        [DebuggerStepThrough()]
        public WorkerLoaderException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        [DebuggerNonUserCode()]
        [DebuggerStepThrough()]
        protected WorkerLoaderException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

    }
}
