/*
 * Whether a container on an upload's path is a folder or a compound document.
 */
namespace LivelinkECM.Interfaces
{
    public enum ContainerType_Enum
    {
        Folder,
        CompoundDocument
    }
}
