
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Common
{
    /// <summary>What a browse dialog returns: the id, the name or "id - name".</summary>
    internal enum ReturnValueTypeEnum
    {
        ObjectIdString,
        ObjectNameString,
        ObjectIdNameString
    }
}
