using System.Collections.Generic;
using System.Linq;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.VelviNix.Ecm.Library;

namespace PriraTor.Connectors.VelviNix.Ecm.Client.Actions
{
    /// <summary>
    /// Choose a note from the document schema's note templates: its title is shown, its text kept (the Note Title
    /// and Note Text of an upload).
    /// </summary>
    internal class AddNoteProvider : ListBrowseProvider
    {
        private readonly IClientConnector _connector;

        public AddNoteProvider(IClientConnector connector) : base(connector, "Add Note")
        {
            _connector = connector;
        }

        protected override EcmClientResult<IList<(string Name, string Id)>> GetItems(IContext context, ISettings connection_settings, IEcmClient client)
        {
            var templates = client.GetNoteTemplates(_connector.LoadDocumentSchemaOrNull(connection_settings));
            return templates.Success
                ? EcmClientResult<IList<(string Name, string Id)>>.Ok(templates.Value.Select(t => (t.Title, t.Text)).ToList())
                : EcmClientResult<IList<(string Name, string Id)>>.Error(templates.ErrorMessage);
        }
    }
}
