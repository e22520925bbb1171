using System;

namespace Drarivan.TwainProSdk
{
    /// <summary>Thrown when the TwainPRO worker library is present but can't be initialized.</summary>
    [Serializable()]
    public class InternalErrorException : Exception
    {
        public InternalErrorException(string message)
            : base(message)
        {
        }
    }
}
