/*
 * Builds a LocationInfo from a TRIM SDK location by running the shared conversion first and then
 * copying four fields that this part of the class declares.
 */
namespace PriraTor.Connectors.HPRecordsManager.Library
{
    public partial class LocationInfo
    {
        public string SortName { get; set; }
        public string FullFormattedName { get; set; }
        public string EmailAddress { get; set; }
        public string IdNumber { get; set; }

        /// <summary>A null location gives null.</summary>
        internal static LocationInfo FromLocation(Interop.TRIMSDK.Location location)
        {
            if (location == null) return null;
            var info = ConvertToLocationInfo(location);
            // These four are assigned after ConvertToLocationInfo returns, so they replace any
            // value it gave them.
            info.SortName = location.SortName;
            info.FullFormattedName = location.FullFormattedName;
            info.EmailAddress = location.EmailAddress;
            info.IdNumber = location.IdNumber;
            return info;
        }
    }
}
