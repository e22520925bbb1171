/*
 * COM-visible progress reporting: readable and writable increment count and position, a read-only
 * status message, and two calls that update the message by one step or to an exact position.
 */
using System;

namespace PriraTor.Interfaces
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("5731477E-E9EA-43d1-A777-E1946E983AFA")]
    public interface IStatusProvider
    {
        int ProgessIncrements
        {
            get;
            set;
        }

        int ProgressPosition
        {
            get;
            set;
        }

        string StatusMessage
        {
            get;
        }

        void IncrementStatus( string status_message );

        void SetStatus( string status_message, int progress_position );
    }
}
