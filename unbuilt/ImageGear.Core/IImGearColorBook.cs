using System.ComponentModel;

namespace ImageGear.Core {
    /// <summary>
    /// Represents a Color book.
    /// </summary>
    public interface IImGearColorBook
    {
        /// <summary>
        /// The color vendor id.
        /// </summary>
        ImGearSpotColorVendorID VendorID { get; }
        /// <summary>
        /// Color book file name.
        /// </summary>
        string FileName { get;}
        /// <summary>
        /// Title of the color book.
        /// </summary>
        string Title { get;}
        /// <summary>
        /// Prefix.
        /// </summary>
        string Prefix { get;}
        /// <summary>
        /// Postfix.
        /// </summary>
        string Postfix { get;}
        /// <summary>
        /// Description.
        /// </summary>
        string Description { get; }
        /// <summary>
        /// Number of Colors in the book.
        /// </summary>
        int NumberOfColors { get;}
        /// <summary>
        /// Colors per page.
        /// </summary>
        int ColorsPerPage { get;}
        /// <summary>
        /// Key color page.
        /// </summary>
        int KeyColorPage { get;}
        /// <summary>
        /// Color type of this color book.
        /// </summary>
        ImGearColorSpaceIDs ColorType { get; }
        /// <summary>
        /// Gets ImGearColorBookColor array of the colors (read-only).
        /// </summary>
        ImGearColorBookColor[] Colors { get; }
    }
}
