namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>A request that acts on one main object, named by its Uri or unique name.</summary>
    public interface IMainObjectActionRequest
    {
        string Id { get; }
    }
}
