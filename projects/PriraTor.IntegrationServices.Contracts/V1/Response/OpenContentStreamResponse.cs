using System.Collections.Generic;

namespace PriraTor.IntegrationServices.Contracts.V1.Response
{
    /// <summary>An opened content stream: its token, file name and length.</summary>
    public class OpenContentStreamResponse
    {
        public StatusCode StatusCode { get; set; }

        public IEnumerable<string> Errors { get; set; }

        public string FileName { get; set; }

        public long ContentLength { get; set; }

        public string Token { get; set; }
    }
}
