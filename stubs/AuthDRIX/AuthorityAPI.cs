// Stands in for AuthDRIX.AuthorityAPI, the managed API of the Authority client (AuthDRIX.exe): the signed-in
// user, the database server and the module enquiries, answered from the module-data file (ModuleData).
using System;

namespace AuthDRIX
{
    public class AuthorityAPI
    {
        public string UserName => Environment.UserName;

        public string DBServerName => ModuleData.Server;

        public bool IsActive() => ModuleData.IsActive;

        public string GetModuleData(string lookup_query, string data_field) => ModuleData.Lookup(lookup_query, data_field);

        public string ShowModuleXML(string prog_alias, string input_xml) => ModuleData.Show(prog_alias);
    }
}
