// Stands in for the Authority client program AuthDRIX.exe: "AuthDRIX.exe <module alias>" shows the module's
// enquiry and writes what it returns.
using System;

namespace AuthDRIX
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("Usage: AuthDRIX.exe <module alias>");
                return 1;
            }
            Console.WriteLine(new AuthorityAPI().ShowModuleXML(args[0], ""));
            return 0;
        }
    }
}
