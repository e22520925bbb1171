namespace ObjectivePlugin.Objective
{
    /// <summary>
    /// Kind of a field's validation policy, as the C++ API's type_policy reports it: a closed or open list of
    /// valid values, or an input mask.
    /// </summary>
    internal enum PolicyType
    {
        PolicyType_ListClosed = 1,
        PolicyType_ListOpen = 2,
        PolicyType_Mask = 3
    }
}
