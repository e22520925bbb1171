namespace PriraTor.Tests.Framework.Authority
{
    using System;
    using System.IO;
    using System.Reflection;

    /// <summary>
    /// The AuthDRIX stand-in as the Authority client installed here, with module data made for the tests. Mono loads
    /// the client classes' AuthDRIX.AuthorityAPI field type with the class, before Initialise attaches the PATH
    /// resolver, so a Mono run has the stand-in's folder on MONO_PATH: the client hosts started here get it, and this
    /// process, started without it, resolves AuthDRIX from that folder instead.
    /// </summary>
    internal static class AuthDrix
    {
        /// <summary>bin/&lt;configuration&gt;/net48, where this test project and the projects it uses are built.</summary>
        public static readonly string OutputPath = Path.Combine("bin",
            Path.GetFileName(Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar))), "net48");

        public static readonly string Folder = Path.Combine(TestPaths.Root, "stubs", "AuthDRIX", OutputPath);

        static AuthDrix()
        {
            AppDomain.CurrentDomain.AssemblyResolve += (sender, args) =>
                new AssemblyName(args.Name).Name == "AuthDRIX" ? Assembly.LoadFrom(Path.Combine(Folder, "AuthDRIX.exe")) : null;
        }

        /// <summary>Writes the module-data file the stand-in answers from and points AUTHDRIX_DATA at it.</summary>
        public static string UseModuleData()
        {
            var path = Path.Combine(TestPaths.NewFolder(), "modules.xml");
            File.WriteAllText(path,
                "<AuthDRIX Server=\"AUTHSRV01\">" +
                "<Module Alias=\"AUPRPARC\" Name=\"Property\">" +
                "<Record><PCL_NUM>86</PCL_NUM><ASS_NUM>A-0086</ASS_NUM><ADDRESS>3 Low Rd</ADDRESS></Record>" +
                "<Record><PCL_NUM>87</PCL_NUM><ASS_NUM>A-0087</ASS_NUM><ADDRESS>1 High\r\nSt</ADDRESS></Record></Module>" +
                "<Module Alias=\"NRENQ\" Name=\"Name and Address Register\">" +
                "<Record><NAR_NUM>101</NAR_NUM><NAM_FAM>Smith</NAM_FAM><NAM_GV1>John</NAM_GV1><NAM_GV2>Paul</NAM_GV2><NAM_INI>JP</NAM_INI><NAM_TTL>MR</NAM_TTL></Record>" +
                "<Record><NAR_NUM>202</NAR_NUM><CMP_NME>Acme Pty Ltd</CMP_NME><NAM_HON>COMPANY</NAM_HON><NAM_TTL>MR</NAM_TTL></Record></Module>" +
                "</AuthDRIX>");
            Environment.SetEnvironmentVariable("AUTHDRIX_DATA", path);
            return path;
        }
    }
}
