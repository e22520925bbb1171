using System;
using System.Runtime.Serialization;

namespace Bribevik.xfnlnet
{
    /// <summary>
    /// General exception structure for elements of the xfnLnet.
    /// </summary>
	[Serializable()]
    public class XFException : System.Exception
    {
        /// <summary>
        /// Error number associated with the exception. Not really applicable for most .NET exceptions
        /// as it is typically used to indicate a Synergy error number, which .NET errors do not.
        /// </summary>
        public int errNo;
        
        /// <summary>
        /// Additional text information detailing the exception.
        /// </summary>
        public string detail = "";

        /// <summary>
        /// Method being called when the exception was generated.
        /// </summary>
        public string method = "";

        /// <summary>
        /// Constructor to generate an exception with a specific message
        /// </summary>
        /// <param name="message">Error message to be posted with the exception</param>
        public XFException (string message) : base (message) 
        {
        }

        /// <summary>
        /// Constructor to generate an exception with a message and where it orginated
        /// </summary>
        /// <param name="message">Error message to be posted with the exception</param>
        /// <param name="source">Location of where the exception was generated</param>
		public XFException (string message, string source) : base (message) 
		{
			Source = source;
            detail = message;
            method = source;
		}

        /// <summary>
        /// Constructor used when re-serializing exceptions
        /// </summary>
        /// <param name="info">Serialization info</param>
        /// <param name="context">Streaming context</param>
        protected XFException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            detail = info.GetString("hdtl");
            errNo = info.GetInt32("hern");
            method = info.GetString("hmth");
        }

        /// <summary>
        /// base.GetObjectData is called first, then the three custom fields are written.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("hdtl", detail);
            info.AddValue("hern", errNo);
            info.AddValue("hmth", method);
        }

        public void clear()
        {
            Source = "";
            detail = "";
            errNo = 0;
            method = "";
        }
    }
}
