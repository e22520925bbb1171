/*
 * Data-contract enum choosing between all locations and favourites only.
 */
using Interop.TRIMSDK;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.HPRecordsManager.Library
{
    [DataContract]
    public enum LocationSelections
    {
        [EnumMember]
        SelectAll,
        [EnumMember]
        SelectFavourites,
    }
}
