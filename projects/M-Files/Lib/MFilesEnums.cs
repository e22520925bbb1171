namespace PriraTor.Connectors.MFiles.Lib
{
    /// <summary>
    /// Ways of matching a search value against text.
    /// </summary>
    enum SearchOperator
    {
        Contains,
        Equals,
        StartsWith,
        EndsWith
    }

    /// <summary>
    /// Kinds of entry that can appear in a folder listing.
    /// </summary>
    public enum MFFolderContentItemType
    {
        Unknown = 0,
        ViewFolder = 1,
        PropertyFolder = 2,
        TraditionalFolder = 3,
        ObjectVersion = 4
    }

    /// <summary>Data types for property definitions.</summary>
    public enum MFDataType
    {
        /// <summary><p>(Not initialized.)</p></summary>
        Uninitialized = 0,

        /// <summary><p>Text.</p></summary>
        Text = 1,

        /// <summary><p>Integer.</p></summary>
        Integer = 2,

        /// <summary><p>Floating-point number.</p></summary>
        Floating = 3,

        /// <summary><p>Date.</p></summary>
        Date = 5,

        /// <summary><p>Time.</p></summary>
        Time = 6,

        /// <summary><p>Date and time.</p></summary>
        Timestamp = 7,

        /// <summary><p>Yes/No value.</p></summary>
        Boolean = 8,

        /// <summary><p>Lookup (reference to object).</p></summary>
        Lookup = 9,

        /// <summary><p>Lookup with possibly multiple selected objects (references to multiple objects).</p></summary>
        MultiSelectLookup = 10,

        /// <summary><p>64-bit integer.</p></summary>
        Integer64 = 11,

        /// <summary><p>Windows file time (64-bit).</p></summary>
        FILETIME = 12,

        /// <summary><p>Multi-line text.</p></summary>
        MultiLineText = 13,

        /// <summary><p>ACL.</p></summary>
        ACL = 14
    }

    /// <summary>Determines how an automatic value is calculated for new objects.</summary>
    public enum MFAutomaticValueType
    {
        /// <summary><p>The property doesn't have an automatic value.</p></summary>
        None = 0,

        CalculatedWithPlaceholders = 1,

        CalculatedWithVBScript = 2,

        AutoNumberSimple = 3,

        WithVBScript = 4
    }

    /// <summary>ACL viewing/editing mode for the document type.</summary>
    public enum MFACLMode
    {
        /// <summary><p>Simple ACL mode.</p></summary>
        Simple = 0,

        AutomaticPermissionsWithComponents = 1
    }

    /// <summary>
    /// Check-out state of an object; CheckedOutToMe sets apart the current user's own check-outs
    /// from those of others.
    /// </summary>
    public enum MFCheckOutStatus
    {
        CheckedIn = 0,
        CheckedOut = 1,
        CheckedOutToMe = 2
    }

    /// <summary>
    /// How the connection signs in: as the logged-on Windows user, as given Windows credentials, or
    /// as a vault user account.
    /// </summary>
    public enum MFAuthType
    {
        Unknown = 0,
        LoggedOnWindowsUser = 1,
        SpecificWindowsUser = 2,
        SpecificMFilesUser = 3
    }


    /// <summary>
    /// Extra states an object version may carry.
    /// </summary>
    public enum MFObjectVersionFlag
    {
        None = 0,
        Completed = 1,
        HasRelatedObjects = 2
    }

    /// <summary>
    /// How much of the object data to refresh: not at all, quickly, or in full.
    /// </summary>
    public enum MFRefreshStatus
    {
        None = 0,
        Quick = 1,
        Full = 2
    }
}
