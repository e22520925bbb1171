namespace PriraTor.Tests.Hosts
{
    using System;
    using PriraTor.Tests.Integrations;

    /// <summary>
    /// The test assembly run as a program ("dotnet PriraTor.Tests.dll root"): the runtime alone, with the root's connector
    /// loaded in its ConnectorHost, until it is killed (ConnectorHostTests).
    /// </summary>
    internal static class RuntimeProgram
    {
        private static void Main(string[] args)
        {
            ConnectorHostTests.CreateConnector(args[0], new ListLogger()).EnsureLoaded();
            Console.WriteLine("loaded");
            Console.ReadLine();
        }
    }
}
