namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Declares no members, so values come only from casts or default.
    /// </summary>
    public enum LookupSetType
    {
    }
}
