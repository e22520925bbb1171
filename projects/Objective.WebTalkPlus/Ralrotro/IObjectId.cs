
namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro
{
    /// <summary>An object known by its Objective id.</summary>
    internal interface IObjectId
    {
        string Id { get; }
    }
}
