namespace Interop.DOCSObjectsV5
{
    /// <summary>
    /// Which profile form SelectProfileForm offers (the values of DMClient6's SELECT_PROFILE_FORM constants).
    /// </summary>
    public enum ProfileFormSelector
    {
        PF_SEL_Default = 0,
        PF_SEL_New = 4
    }
}
