/*
 * Save and update options as bit flags. The Save members use the low bits, the Update members
 * start at 0x100000, and XSaveTempSubsOnly is hidden at 0x10000000.
 */
namespace LUILib
{
    using System.Runtime.InteropServices;

    [Guid("3690ECDE-AADF-4F8A-A5A4-53AB9E9BD9F7")]
    public enum SaveFlags
    {
        SaveDefault = 0,
        SaveDirtyOnly = 1,
        SaveDWFieldNames = 2,
        SaveVolumesWrap = 4,
        SaveIdsOnly = 8,
        SaveNoHeader = 0x10,
        SaveNoSubLevels = 0x20,
        SaveNoVolumesWrap = 0x40,
        SaveNoOtherSubLevels = 0x80,
        SaveNoTabs = 0x100,
        SaveNoCR = 0x200,
        SaveNoLF = 0x400,
        /// <summary>
        /// 0xf00 covers SaveNoTabs, SaveNoCR and SaveNoLF (0x100|0x200|0x400 = 0x700) plus bit
        /// 0x800, which no named member here uses.
        /// </summary>
        SaveNoWhitespace = 0xf00,
        SaveNoEmptyFields = 0x1000,
        UpdateNoDraftCheck = 0x100000,
        UpdateNoAttachments = 0x200000,
        UpdateLockChildrenDirectly = 0x400000,
        UpdatePrivilegedMode = 0x1000000,
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        XSaveTempSubsOnly = 0x10000000,
    }
}
