/*
 * Lists the data source names the ODBC driver manager knows by calling odbc32.dll directly. It
 * allocates an environment handle, sets it to ODBC 3 behaviour, and fetches the names with
 * SQLDataSourcesW, first from the start of the list and then one by one. The handle is freed in a
 * finally block. The names are read once in the constructor and bound by the view. The selection
 * starts at the caller's current name, which need not be in the list. If no handle is given, a
 * warning is logged and the list is empty.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

using PriraTor.Connectors.Odbc.UI.FrameWork;
using PriraTor.Connectors.Odbc.UI.Views;

using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.Odbc.UI.Presenters
{
    /// <summary>
    /// The DSN picker: the data source names the ODBC driver manager knows (user and system), the current one selected.
    /// </summary>
    internal class OdbcSourcesPresenter : WindowPresenter<OdbcSourcesView>
    {
        /// <summary>
        /// Passed to both SQLAllocHandle and SQLFreeHandle, so the handle is allocated and freed as
        /// the same type.
        /// </summary>
        private const short SQL_HANDLE_ENV = 1;
        private const int SQL_ATTR_ODBC_VERSION = 200;
        private const short SQL_FETCH_NEXT = 1;
        private const short SQL_FETCH_FIRST = 2;

        public OdbcSourcesPresenter(ILogger logger, string current)
        {
            DataSourceNames = ReadDataSourceNames(logger);
            SelectedDataSourceName = current;
        }

        public IReadOnlyList<string> DataSourceNames { get; }

        public string SelectedDataSourceName { get; set; }

        private static List<string> ReadDataSourceNames(ILogger logger)
        {
            var names = new List<string>();
            if (SQLAllocHandle(SQL_HANDLE_ENV, IntPtr.Zero, out var environment) != 0)
            {
                logger.LogWarning("The ODBC driver manager gave no environment handle");
                return names;
            }

            try
            {
                // An environment must declare its ODBC version before other calls on it; the value
                // 3 asks for ODBC 3 behaviour.
                SQLSetEnvAttr(environment, SQL_ATTR_ODBC_VERSION, (IntPtr)3, 0);
                // Capacities are passed in characters because the call is the Unicode variant.
                var name = new StringBuilder(256);
                var description = new StringBuilder(256);
                // SQL_SUCCESS (0) or SQL_SUCCESS_WITH_INFO (1) while there are names; SQL_NO_DATA (100) after the last.
                for (var direction = SQL_FETCH_FIRST;
                     SQLDataSourcesW(environment, direction, name, (short)name.Capacity, out _, description, (short)description.Capacity, out _) is 0 or 1;
                     direction = SQL_FETCH_NEXT)
                {
                    // Both buffers are overwritten on every call, so the name is copied out with
                    // ToString before the next fetch.
                    names.Add(name.ToString());
                }
            }
            finally
            {
                // In finally, so the handle is released even if a call throws.
                SQLFreeHandle(SQL_HANDLE_ENV, environment);
            }

            return names;
        }

        [DllImport("odbc32.dll")]
        private static extern short SQLAllocHandle(short handle_type, IntPtr input_handle, out IntPtr output_handle);

        [DllImport("odbc32.dll")]
        private static extern short SQLSetEnvAttr(IntPtr environment, int attribute, IntPtr value, int length);

        [DllImport("odbc32.dll", CharSet = CharSet.Unicode)]
        private static extern short SQLDataSourcesW(IntPtr environment, short direction, StringBuilder name, short name_capacity, out short name_length,
            StringBuilder description, short description_capacity, out short description_length);

        [DllImport("odbc32.dll")]
        private static extern short SQLFreeHandle(short handle_type, IntPtr handle);
    }
}
