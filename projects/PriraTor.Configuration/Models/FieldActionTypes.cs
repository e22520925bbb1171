/*
 * None 0 (default), GroupValueProcessing 1, Ignore 2; used for ActionType.
 */
namespace PriraTor.Configuration.Models;

public enum FieldActionTypes
{
    None,
    GroupValueProcessing,
    Ignore
}
