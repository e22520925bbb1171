using System.Reflection;

namespace PriraTor.Connectors.LorroTraSolutions.PracticeManagement.Library.Extensions
{
    public static class AssemblyExtensions
    {
        /// <summary>
        /// The path of the file the assembly was loaded from.
        /// </summary>
        public static string FilePath(this Assembly assembly)
        {
            return assembly.Location;
        }
    }
}
