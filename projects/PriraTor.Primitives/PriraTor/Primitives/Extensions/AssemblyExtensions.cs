using System.Reflection;
using System.Runtime.Versioning;

namespace PriraTor.Primitives.Extensions;

public static class AssemblyExtensions
{
    /// <summary>The framework the assembly was built for (for example ".NETFramework,Version=v4.8"); null when it does not say.</summary>
    public static string GetTargetFrameworkOrNull(this Assembly assembly)
    {
        try
        {
            return assembly.GetCustomAttribute<TargetFrameworkAttribute>()?.FrameworkName;
        }
        catch (Exception)
        {
            return null;
        }
    }
}
