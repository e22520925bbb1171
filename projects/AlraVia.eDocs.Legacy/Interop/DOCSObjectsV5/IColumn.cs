namespace Interop.DOCSObjectsV5
{
    /// <summary>
    /// One column of a profile.
    /// </summary>
    public interface IColumn : IOMErrInfo
    {
        string Name { get; }

        short Type { get; }

        object Value { get; set; }

        bool ReadOnly { get; }

        IBCCoreCtx DoLookup(int lParentWindow, short sMode);
    }
}
