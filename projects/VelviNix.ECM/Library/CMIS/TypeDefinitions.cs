using DotCMIS.Client;

namespace PriraTor.Connectors.VelviNix.Ecm.Library.CMIS
{
    /// <summary>
    /// The object types of a session's repository, read from the server when first asked for.
    /// </summary>
    internal class TypeDefinitions
    {
        private readonly ISession _session;

        public TypeDefinitions(ISession session)
        {
            _session = session;
        }

        public TypeDefinition Get(string type_id)
        {
            return new TypeDefinition(_session.GetTypeDefinition(type_id));
        }
    }
}
