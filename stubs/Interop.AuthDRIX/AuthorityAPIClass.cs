// Stands in for the AuthorityAPIClass coclass of the Interop.AuthDRIX COM interop: a plain managed class answering
// from the module-data file (ModuleData) where the ActiveX client would answer from its database.
using System;
using AuthDRIX;

namespace Interop.AuthDRIX
{
    public class AuthorityAPIClass : AuthorityAPI
    {
        public string UserName => Environment.UserName;

        public string DBServerName => ModuleData.Server;

        public bool IsActive() => ModuleData.IsActive;

        public string GetModuleData(ref object lookup_query, ref object data_field) => ModuleData.Lookup((string)lookup_query, (string)data_field);

        public object ShowModuleXML(ref string prog_alias, ref string input_xml) => ModuleData.Show(prog_alias);
    }
}
