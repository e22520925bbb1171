using System;
using System.Runtime.InteropServices;

namespace PriraTor.Interfaces
{
    /// <summary>
    /// The IStatus Interface allows the Plugin to call back to the system an update the Status Bar of PriraTor with increments in 
    /// a long running plugin process, such as a large import.
    /// </summary>
    [Guid("036A4D43-0337-4d2b-ABF7-E664DBA5CB50"), ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IStatusProvider
    {
        /// <summary>
        /// The member name is spelled ProgessIncrements, and COM clients bind to that name.
        /// </summary>
        int ProgessIncrements { get;  set;  }

        int ProgressPosition { get; set; }

        /// <summary>
        /// Read-only. The plugin changes it through IncrementStatus or SetStatus.
        /// </summary>
        string StatusMessage { get; }

        void IncrementStatus(string status_message);

        void SetStatus(string status_message, int progress_position);

    }
}
