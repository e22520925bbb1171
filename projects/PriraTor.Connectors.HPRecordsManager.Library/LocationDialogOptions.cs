/*
 * A data contract carrying a location dialog's settings across the service; an unset Show flag is
 * false and an unset InitialSelection takes its enum's zero value.
 */
using System.Runtime.Serialization;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
    /// <summary>Which locations a location dialog lists and what it selects first.</summary>
    [DataContract]
    public class LocationDialogOptions
    {
        [DataMember]
        public LocationSelections InitialSelection { get; set; }

        [DataMember]
        public bool ShowActiveLocations { get; set; }

        [DataMember]
        public bool ShowInactiveLocations { get; set; }

        [DataMember]
        public bool ShowInternalLocations { get; set; }

        [DataMember]
        public bool ShowExternalLocations { get; set; }
    }
}
