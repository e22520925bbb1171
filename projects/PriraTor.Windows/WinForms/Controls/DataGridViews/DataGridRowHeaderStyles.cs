namespace PriraTor.Windows.WinForms.Controls.DataGridViews;

/// <summary>
/// RegularStyle comes first, so it is value 0 and the default for unset fields of this type.
/// </summary>
public enum DataGridRowHeaderStyles
{
    /// <summary>Row headers match original DataGridView.</summary>
    RegularStyle,
    /// <summary>Instead of Row Header, show all incremental row numbers.</summary>
    AllRowNumbersTight,
    /// <summary>Instead of Row Header, show only visible incremental rows numbers.</summary>
    VisibleRowNumbersTight,
}
