/*
 * Declares the version 1 call that fetches firm preferences inside a ClientResult.
 */
using System.Threading.Tasks;

using PriraTor.Connectors.Leap.Models;

namespace PriraTor.Connectors.Leap.Apis
{
    public interface IPreferencesApiV1
    {
        /// <returns>(Success, FirmPreferences, ErrorMessage)</returns>
        Task<ClientResult<FirmPreferences>> FirmPreferencesGetAsync();
    }
}
