using System;

namespace PriraTor.Windows.Native;

/// <summary>
/// Constant strings for DllImports, to match
/// https://github.com/dotnet/runtime/blob/main/src/libraries/Common/src/Interop/Windows/Interop.Libraries.cs
/// </summary>
internal static class ExternDlls
{
    /// <summary>
    /// Kept as const because DllImport attribute arguments must be compile-time constants.
    /// </summary>
    public const String DwmApi = "DwmApi.dll";
    public const String Gdi32 = "gdi32.dll";
    public const String User32 = "user32.dll";

}
