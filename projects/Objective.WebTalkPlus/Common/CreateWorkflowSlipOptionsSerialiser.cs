using Newtonsoft.Json;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Common
{
    /// <summary>Keeps the workflow a document starts as the upload field's JSON text.</summary>
    internal class CreateWorkflowSlipOptionsSerialiser
    {
        public string Serialise(CreateWorkflowSlipOptions options) => JsonConvert.SerializeObject(options);

        public CreateWorkflowSlipOptions Deserialise(string value) => string.IsNullOrWhiteSpace(value) ? null : JsonConvert.DeserializeObject<CreateWorkflowSlipOptions>(value);
    }
}
