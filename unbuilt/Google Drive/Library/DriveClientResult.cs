/*
 * Delegate types for parameterless async actions that yield a DriveClientResult, either untyped or
 * carrying a typed payload.
 */
using System.Threading.Tasks;

namespace PriraTor.Connectors.Google.Drive.Library {
    public delegate Task<DriveClientResult> ParamsAction();
    public delegate Task<DriveClientResult<T>> ParamsAction<T>();
}
