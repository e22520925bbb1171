namespace LivelinkECM.Interfaces
{
    /// <summary>
    /// The member field a search matches.
    /// </summary>
    public enum SearchColumns
    {
        Name, name = Name,
        FirstName, first_name = FirstName,
        LastName, last_name = LastName,
        Email, email = Email
    }
}
