using System.ComponentModel;

namespace Drarivan.SmartZoneOCRSdk
{
    /// <summary>
    /// Specifies the Language of an <see cref="SmartZoneOcr">SmartZoneOcr</see> object.
    /// </summary>
    [Browsable(true)]
    public enum Language
    {
        /// <summary>
        /// 0 - SZJ_Lang_English
        /// </summary>
        English = 0,

        /// <summary>
        /// 1 - SZJ_Lang_Danish
        /// </summary>
        Danish = 1,

        /// <summary>
        /// 2 - SZJ_Lang_Dutch
        /// </summary>
        Dutch = 2,

        /// <summary>
        /// 3 - SZJ_Lang_Finnish
        /// </summary>
        Finnish = 3,

        /// <summary>
        /// 4 - SZJ_Lang_French
        /// </summary>
        French = 4,

        /// <summary>
        /// 5 - SZJ_Lang_German
        /// </summary>
        German = 5,

        /// <summary>
        /// 6 - SZJ_Lang_Italian
        /// </summary>
        Italian = 6,

        /// <summary>
        /// 7 - SZJ_Lang_Norwegian
        /// </summary>
        Norwegian = 7,

        /// <summary>
        /// 8 - SZJ_Lang_Portuguese
        /// </summary>
        Portuguese = 8,

        /// <summary>
        /// 9 - SZJ_Lang_Spanish
        /// </summary>
        Spanish = 9,

        /// <summary>
        /// 10 - SZJ_Lang_Swedish
        /// </summary>
        Swedish = 10,

        /// <summary>
        /// 255 - SZJ_Lang_WesternEuropean
        /// </summary>
        WesternEuropean = 255
    };   
}
