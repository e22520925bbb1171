namespace PriraTor.Connectors.SharePoint2013.Library
{
    /// <summary>
    /// A user or group found by PeopleSearcher: its login or group name (Key) and the text shown for it.
    /// </summary>
    public class MemberInfo
    {
        public string Key { get; set; }
        public string DisplayText { get; set; }
        public bool IsGroup { get; set; }
    }
}
