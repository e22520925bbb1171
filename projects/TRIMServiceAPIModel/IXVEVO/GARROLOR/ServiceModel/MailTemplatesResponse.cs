namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>The response of a MailTemplate search or update; Results holds the MailTemplate objects.</summary>
    public class MailTemplatesResponse : TrimMainObjectSearchResponse<MailTemplate>
    {
        public MailTemplatesResponse()
        {
            this.TrimType = BaseObjectTypes.MailTemplate;
        }
    }
}
