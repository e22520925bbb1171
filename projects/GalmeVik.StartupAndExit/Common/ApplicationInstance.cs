namespace GalmeVik.Common
{
    using System;
    using System.Reflection;
    using System.Text;

    /// <summary>The running program.</summary>
    public static class ApplicationInstance
    {
        // The launcher's first call lands here. Its unlock code uses code page 1252, which .NET has only through the
        // code-pages provider.
        static ApplicationInstance() => Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);

        /// <summary>The program's own assembly version.</summary>
        public static Version Version => Assembly.GetEntryAssembly().GetName().Version;
    }
}
