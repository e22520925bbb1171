using System;
using System.IO;

namespace Drarivan.Loader.Net
{
    /// <summary>
    /// Remembers the worker library that the loader extracted and loaded, and deletes the
    /// extracted file when the process exits.
    /// </summary>
    internal static class WorkerCleanUp
    {
        private static string m_strExtractionPath;
        private static IntPtr m_hWorkerLib = IntPtr.Zero;

        internal static void Initialize(String strExtractionPath, IntPtr hWorkerLib)
        {
            m_strExtractionPath = strExtractionPath;
            m_hWorkerLib = hWorkerLib;
            AppDomain.CurrentDomain.ProcessExit += (sender, e) =>
            {
                try
                {
                    File.Delete(m_strExtractionPath);
                }
                catch (Exception)
                {
                    // The library may still be mapped; the file is left for the next run.
                }
            };
        }

        internal static Boolean WorkerLoaded()
        {
            return m_hWorkerLib != IntPtr.Zero;
        }
    }
}
