/*
 * COM-visible contract for a connection plugin. It exposes the parameter definitions it needs to
 * connect and handlers for import, output, KFI and upload. It also provides initialise, connect
 * and disconnect calls, custom parameter editing and a recent-document property lookup.
 */
using System;

namespace PriraTor.Interfaces
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("5A828A39-C425-43f0-87A2-DB31FF47BFD4")]
    public interface IConnection
    {
        UserConfigurableParameter[] ConnectionParameters
        {
            get;
        }

        IImport ImportHandler
        {
            get;
        }

        IOutput OutputHandler
        {
            get;
        }

        IKFI KFIHandler
        {
            get;
        }

        IUpload UploadHandler
        {
            get;
        }

        bool Initialise( ref ISystemSettings system_settings, ref ILogging plugin_log );

        /// <summary>
        /// The parameters are passed by ref, so an implementation can change entries or replace the
        /// array, and the caller sees the change.
        /// </summary>
        bool Connect( ref UserConfigurableParameter[] connection_parameters );

        void Disconnect( bool full_disconnect );

        int EditCustomParameter( string parameter_id, ref UserConfigurableParameter[] connection_parameters, ref string value_out );

        int RecentDocumentProperty( int property_id, ref string value_out );
    }
}
