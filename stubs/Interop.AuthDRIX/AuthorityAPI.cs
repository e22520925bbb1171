// Stands in for the AuthorityAPI interface of the Interop.AuthDRIX COM interop (the Authority client's ActiveX API).
namespace Interop.AuthDRIX
{
    public interface AuthorityAPI
    {
        string UserName { get; }
        string DBServerName { get; }
        bool IsActive();
        string GetModuleData(ref object lookup_query, ref object data_field);
        object ShowModuleXML(ref string prog_alias, ref string input_xml);
    }
}
