/*
 * One value, Array, which is therefore the zero default of ObjectType.
 */
namespace PriraTor.Configuration.Models;

public enum UploadFieldObjectTypes
{
    Array
}
