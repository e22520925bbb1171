using Google.Apis.Drive.v3;

namespace PriraTor.Connectors.Google.Drive.Library
{
    /// <summary>
    /// Mydrive Constants
    /// </summary>
    public class DriveConstants
    {
        /// <summary/>
        public static readonly string FOLDER_MIMETYPE = "application/vnd.google-apps.folder";

        /// <summary/>
        public static readonly string DEFAULT_ID = "root";

        /// <summary/>
        public static readonly string AUTHORISATION_ENDPOINT = "https://accounts.google.com/o/oauth2/v2/auth";
        /// <summary/>
        public static readonly string TOKEN_ENDPOINT = "https://www.googleapis.com/oauth2/v3/token"; 

        /// <summary>
        /// This is the OAuth2 client ID for the connector application.
        /// </summary>
        public static readonly string CLIENT_ID = "<client-id>";
        
        /// <summary>
        /// This is the OAuth2 client secret for the connector application.
        /// </summary>
        public static readonly string CLIENT_SECRET = "<client-secret>";
        
        /// <summary/>
        public static readonly string REDIRECT_URL = "http://localhost/";
        
        /// <summary/>
        public static readonly string[] SCOPES = { DriveService.Scope.Drive };
    }
}
