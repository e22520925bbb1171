/*
 * Bit flags combined by OR; 3 means scanning plus files, 0 none.
 */
namespace PriraTor.Configuration.Models;

[Flags]
public enum EnhancementEnabled_Type
{
    ImageEnhancementForScanning = 1,
    ImageEnhancementForFiles = 2,
    ImageEnhancementForFolders = 4
}
