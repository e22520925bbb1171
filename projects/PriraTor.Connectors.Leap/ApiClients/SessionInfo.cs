using System;

namespace PriraTor.Connectors.Leap.ApiClients
{
    /// <summary>
    /// The firm, staff and user ids read from the access token.
    /// </summary>
    public class SessionInfo
    {
        public Guid FirmId { get; set; }

        public Guid StaffId { get; set; }

        public Guid UserId { get; set; }
    }
}
