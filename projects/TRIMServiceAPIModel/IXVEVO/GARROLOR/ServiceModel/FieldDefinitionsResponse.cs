namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a FieldDefinition search or update; Results holds the FieldDefinition objects.</summary>
    public class FieldDefinitionsResponse : TrimMainObjectSearchResponse<FieldDefinition>
    {
        public FieldDefinitionsResponse()
        {
            this.TrimType = BaseObjectTypes.FieldDefinition;
        }
    }
}
