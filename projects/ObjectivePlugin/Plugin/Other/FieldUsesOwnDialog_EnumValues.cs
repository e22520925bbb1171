namespace ObjectivePlugin.Plugin.Other
{
    /// <summary>
    /// Answer to IKFI.FieldUsesOwnDialog that the plugin shows its own browse dialog for a field.
    /// </summary>
    internal enum FieldUsesOwnDialog_EnumValues
    {
        UseMyOwnDialog = 1
    }
}
