/*
 * Deskew modes; the default 0 is None, which is a separate member from Off.
 */
namespace PriraTor.Configuration.Models;

public enum DeskewTypes
{
    None,
    Fast,
    Fax,
    Normal,
    Off,
    Thorough
}
