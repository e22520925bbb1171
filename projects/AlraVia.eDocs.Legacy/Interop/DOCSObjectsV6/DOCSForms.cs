namespace Interop.DOCSObjectsV6
{
    /// <summary>
    /// A library's forms.
    /// </summary>
    public interface DOCSForms : IDOCSForms
    {
    }
}
