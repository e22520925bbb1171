using System.Windows.Forms;

namespace PriraTor.Windows.WinForms.Controls.DataGridViews;

/// <summary>
/// Grid view control that is double buffered.
/// </summary>
public class DoubleBufferedDataGridView : StyledDataGridView
{
    public DoubleBufferedDataGridView()
    {
        // Double buffering is turned off in terminal server sessions.
        DoubleBuffered = !SystemInformation.TerminalServerSession;
    }
}
