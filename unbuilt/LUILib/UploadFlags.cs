/*
 * Upload options. UploadForce (1) and UploadWorkcacheIsIncacheName (2) use separate bits and can
 * be combined.
 */
namespace LUILib
{
    using System.Runtime.InteropServices;

    [Guid("3690ECE7-AADF-4F8B-A5A4-53AB9E9BD9F7")]
    public enum UploadFlags
    {
        UploadDefault = 0,
        UploadForce = 1,
        UploadWorkcacheIsIncacheName = 2,
    }
}
