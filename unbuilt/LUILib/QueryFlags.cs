/*
 * Query options as bit flags. Each named nonzero value has its own bit, so they can be OR-ed
 * together, and QueryDefault (0) sets none.
 */
namespace LUILib
{
    using System.Runtime.InteropServices;

    [Guid("3690ECDD-AADF-4F8A-A5A4-53AB9E9BD9F7")]
    public enum QueryFlags
    {
        QueryDefault = 0,
        QueryDefinitionOnly = 1,
        /// <summary>
        /// FHidden hides this member from type-library browsers, but it still combines with the
        /// other bits.
        /// </summary>
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        QueryIgnoreSubLevels = 2,
        QueryNoLimit = 4,
        QueryCatNotInURL = 0x100,
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        QueryNewRecForSubLevels = 0x200,
        QueryNoAppendXMLToURL = 0x400,
        QueryNoValidateURL = 0x800,
        QueryNotesFullText = 0x1000,
        QueryPrivilegedMode = 0x1000000,
    }
}
