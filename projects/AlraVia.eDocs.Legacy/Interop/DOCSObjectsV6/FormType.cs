namespace Interop.DOCSObjectsV6
{
    /// <summary>
    /// The kinds of form.
    /// </summary>
    public enum FormType
    {
        DeclaredForm,
        DocumentForm
    }
}
