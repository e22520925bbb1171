// Stand-in for Google.Apis.Drive.v3's DriveService: the Drive v3 API's address and its files resource. The address is
// Google's unless GOOGLE_DRIVE_URL names another server (the stand-in, stubs/GoogleDriveServer).
using System;
using System.Collections.Generic;
using Google.Apis.Services;

namespace Google.Apis.Drive.v3
{
    public class DriveService : BaseClientService
    {
        public DriveService(Initializer initializer) : base(initializer)
        {
            Files = new FilesResource(this);
        }

        public static class Scope
        {
            public const string Drive = "https://www.googleapis.com/auth/drive";
        }

        public virtual FilesResource Files { get; }

        public override IList<string> Features => new string[0];

        public override string Name => "drive";

        public override string BaseUri => BaseUriOverride ?? (Environment.GetEnvironmentVariable("GOOGLE_DRIVE_URL") ?? "https://www.googleapis.com/") + "drive/v3/";

        public override string BasePath => "drive/v3/";

        public override string BatchUri => null;

        public override string BatchPath => null;
    }
}
