
/*
 * Kinds of object an Objective id can name. ObjectTypeUnknown is listed first, so it is the zero
 * value and the default of any unset field of this type.
 */
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Common
{
    /// <summary>The kind of object an Objective id names (see ObjectiveHelper.GetObjectTypeFromObjectId).</summary>
    internal enum ObjectTypeEnum
    {
        ObjectTypeUnknown,
        ObjectTypeCatalogue,
        ObjectTypeCustomField,
        ObjectTypeCustomObjectType,
        ObjectTypeDocument,
        ObjectTypeElectronicObject,
        ObjectTypeFile,
        ObjectTypeFilePart,
        ObjectTypeFolder,
        ObjectTypeGroup,
        ObjectTypeKeyword,
        ObjectTypeKeywordLibrary,
        ObjectTypePhysicalObject,
        ObjectTypeRepository,
        ObjectTypeSystemField,
        ObjectTypeSystemObjectType,
        ObjectTypeUser
    }
}
