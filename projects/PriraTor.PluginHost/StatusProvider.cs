using PriraTor.Interfaces;

namespace PriraTor.PluginHost;

/// <summary>The progress an upload reports; its last message goes back with the upload's result.</summary>
internal sealed class StatusProvider : IStatusProvider
{
    public int ProgessIncrements { get; set; }

    public int ProgressPosition { get; set; }

    public string StatusMessage { get; private set; }

    public void IncrementStatus(string status_message) => SetStatus(status_message, ProgressPosition + 1);

    public void SetStatus(string status_message, int progress_position)
    {
        StatusMessage = status_message;
        ProgressPosition = progress_position;
    }
}
