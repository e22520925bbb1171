/*
 * Names three progress bar states; values start at 1, so the default zero value names none of
 * them.
 */
using ConversionArray = System.Collections.Generic.IDictionary<PriraTor.Windows.WinForms.Controls.ProgressBarStates, int>;
using Linq = System.Linq.Enumerable;

namespace PriraTor.Windows.WinForms.Controls;

public enum ProgressBarStates
{
    Normal = 1,
    Error = 2,
    Paused = 3,
}
