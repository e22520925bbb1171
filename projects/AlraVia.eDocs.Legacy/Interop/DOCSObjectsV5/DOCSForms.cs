namespace Interop.DOCSObjectsV5
{
    /// <summary>
    /// A library's forms.
    /// </summary>
    public interface DOCSForms : IDOCSForms
    {
    }
}
