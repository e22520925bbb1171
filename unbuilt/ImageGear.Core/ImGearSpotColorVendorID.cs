/*
 * Lists the spot color vendor identifiers that IImGearColorBook.VendorID returns. The names with
 * the Syn prefix use small values from 3 to 11. The other named books use values from 3000 to
 * 3029. UserColorBook is 3100.
 */
namespace ImageGear.Core
{
    /// <summary>
    /// Represents spot color vendor identifiers.
    /// </summary>
    public enum ImGearSpotColorVendorID
    {
        SynPantone = 3,
        SynFocoltone = 4,
        SynTrumatch = 5,
        SynToyo = 6,
        SynHKS = 10,
        SynDIC = 11,
        /// <summary>
        /// The 3000 range is not contiguous. No member uses 3014 to 3019 or 3023, so code must not
        /// treat it as a dense index.
        /// </summary>
        ANPA = 3000,
        Focoltone = 3001,
        PantoneCoated = 3002,
        PantoneProcess = 3003,
        PantoneProSlim = 3004,
        PantoneUncoated = 3005,
        Toyo = 3006,
        Trumatch = 3007,
        HKSE = 3008,
        HKSK = 3009,
        HKSN = 3010,
        HKSZ = 3011,
        DIC = 3012,
        PantoneMatte = 3013,
        PantonePastelCoated = 3020,
        PantonePastelUncoated = 3021,
        PantoneMetallic = 3022,
        HKSEProcess = 3024,
        HKSKProcess = 3025,
        HKSNProcess = 3026,
        HKSZProcess = 3027,
        PantoneProSlimEuro = 3028,
        PantoneProcessUncoated = 3029,
        UserColorBook = 3100
    }
}
