/*
 * Names three lock modes: read, upgradeable read and write.
 */
namespace PriraTor.IntegrationServices.UploadTasks;

internal enum LockTypes
{
    Read,
    UpgradeableRead,
    Write
}
