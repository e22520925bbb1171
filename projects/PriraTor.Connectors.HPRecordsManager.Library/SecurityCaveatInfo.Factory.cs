/*
 * Converts a TRIM SDK security caveat into a SecurityCaveatInfo that carries only its Uri and
 * name.
 */
namespace PriraTor.Connectors.HPRecordsManager.Library
{
    public partial class SecurityCaveatInfo
    {
        /// <summary>A null caveat gives null.</summary>
        internal static SecurityCaveatInfo FromSecurityCaveat(Interop.TRIMSDK.SecurityCaveat caveat)
        {
            return caveat == null ? null : new SecurityCaveatInfo { Uri = caveat.Uri, Name = caveat.Name };
        }
    }
}
