// Stands in for DotCMIS.Exceptions (not served): what a failed CMIS request throws, with the server's status and message.
using System;

namespace DotCMIS.Exceptions
{
    public abstract class CmisBaseException : Exception
    {
        protected CmisBaseException(string message) : base(message) { }
    }

    public class CmisRuntimeException : CmisBaseException
    {
        public CmisRuntimeException(string message) : base(message) { }
    }
}
