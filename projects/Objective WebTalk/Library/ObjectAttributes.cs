namespace PriraTor.Connectors.ObjectiveWebTalk.Library
{
    /// <summary>
    /// Server attribute names common to all objects.
    /// </summary>
    internal static class ObjectAttributes
    {
        /// <summary>
        /// Object name - name
        /// </summary>
        public const string Name = "name";

        /// <summary>
        /// Object ID - idObject
        /// </summary>
        public const string ObjectId = "idObject";
    }
}
