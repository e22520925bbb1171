namespace ObjectivePlugin.Objective
{
    /// <summary>
    /// One-based position of a privilege in the permission set string of ObjPBGetUserObjectPrivs ("Y" = granted).
    /// </summary>
    internal enum PermissionTypes
    {
        CanSee = 1,
        CanCreate = 3,
        CanDelete = 4
    }
}
