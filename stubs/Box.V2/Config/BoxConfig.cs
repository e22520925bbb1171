// Stands in for Box.V2.Config.BoxConfig of the Box .NET SDK: the app registration and the hosts the client calls
// (https://api.box.com/ for the API, https://upload.box.com/api/2.0/ for uploads), which a caller may change.
using System;

namespace Box.V2.Config
{
    public class BoxConfig
    {
        public BoxConfig(string clientId, string clientSecret, Uri redirectUri)
        {
            ClientId = clientId;
            ClientSecret = clientSecret;
            RedirectUri = redirectUri;
        }

        public string ClientId { get; }

        public string ClientSecret { get; }

        public Uri RedirectUri { get; }

        public Uri BoxApiHostUri { get; set; } = new Uri("https://api.box.com/");

        public Uri BoxApiUri => new Uri(BoxApiHostUri, "2.0/");

        public Uri BoxUploadApiUri { get; set; } = new Uri("https://upload.box.com/api/2.0/");
    }
}
