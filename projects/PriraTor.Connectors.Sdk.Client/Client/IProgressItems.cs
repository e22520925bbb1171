namespace PriraTor.Connectors.Sdk.Client;

/// <summary>Creates the progress display of a long running action.</summary>
public interface IProgressItems
{
    IProgressItem CreateItem(string title, string status_text = "", int status_max = 0, int minimum_advance_time_milliseconds = 0);

#if NETFRAMEWORK
    IProgressItem CreateItem(string title, string status_text, int status_max, int minimum_advance_time_milliseconds, System.Windows.Forms.IWin32Window owner);
#endif
}
