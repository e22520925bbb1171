namespace PriraTor.Connectors.Microsoft.OneDrive.Common
{
    /// <summary>
    /// Where a OneDrive item is: its id (none: the drive's root), its drive's id and the user whose drive it is (neither:
    /// the signed-in user's own drive), kept in one setting value as "item|drive|user".
    /// </summary>
    internal class IdHandler
    {
        private const char DELIMITER = '|';

        public string ItemId { get; set; }

        public string DriveId { get; set; }

        public string UserId { get; set; }

        public static string Serialise(IdHandler id)
        {
            return id == null ? null : string.Join(DELIMITER.ToString(), id.ItemId, id.DriveId, id.UserId).TrimEnd(DELIMITER);
        }

        /// <summary>
        /// Null for empty text; text without the delimiter is read as the item id alone.
        /// </summary>
        public static IdHandler Deserialise(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }

            var parts = value.Split(DELIMITER);
            string Part(int index) => index < parts.Length && parts[index].Length > 0 ? parts[index] : null;
            return new IdHandler { ItemId = Part(0), DriveId = Part(1), UserId = Part(2) };
        }
    }
}
