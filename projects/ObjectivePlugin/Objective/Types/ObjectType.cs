namespace ObjectivePlugin.Objective.Types
{
    /// <summary>
    /// An object type definition (dotd... id) and the type it derives from.
    /// </summary>
    internal class ObjectType
    {
        internal string ObjectId { get; set; }
        internal string InternalName { get; set; }
        internal string DisplayName { get; set; }
        internal string SuperTypeId { get; set; }
    }
}
