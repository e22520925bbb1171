namespace ObjectivePlugin.Objective.Types
{
    /// <summary>
    /// The kinds of link the "Link To" upload fields make; the number is the link type id sent to the server.
    /// </summary>
    public enum LinkTypes
    {
        Reference = 1,
        DependsOn,
        CompoundWith,
        IsRequiredBy,
        Former,
        Later,
        CrossReference,
        Rendition,
        Duplicate
    }
}
