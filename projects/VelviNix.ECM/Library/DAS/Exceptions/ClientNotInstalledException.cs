using System;

namespace PriraTor.Connectors.VelviNix.Ecm.Library.DAS.Exceptions
{
    /// <summary>
    /// The DAS client (the LUILib COM application) could not be created or asked for a session.
    /// </summary>
    public class ClientNotInstalledException : Exception
    {
        public ClientNotInstalledException(Exception inner_exception)
            : base("The VelviNix ECM DAS client is not installed or could not be started: " + inner_exception.Message, inner_exception)
        {
        }
    }
}
