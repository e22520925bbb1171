namespace PriraTor.Connectors.Sdk.UI;

/// <summary>
/// Custom message box icons.
/// </summary>
public enum CustomMessageBoxIcons
{
    /// <summary> The icon automatically selected based on the any button styles. </summary>
    DefaultIcon = -1,
    /// <summary>
    /// Specifies the critical symbol, a circle with "X" in it.
    /// Appears that this value is specified by combining the VB MsgBox constants vbCritical and vbOkayOnly.
    /// </summary>
    CriticalIcon = 16,
    /// <summary>
    /// Specifies the query symbol, a balloon with question mark in it.
    /// Appears that this value is specified by combining the vbQuestion and vbDefaultButton1 constants.
    /// </summary>
    QuestionIcon = 32,
    /// <summary>
    /// Specifies the warning symbol, a triangle with exclamation point in it.
    /// Appears that this value is specified by combining the VB MsgBox constants vbExclamation and vbOkayOnly.
    /// Also KIM uses this if WPF is selected for the dialog font, as the alternate colours for the "Info" icon aren't supported with WPF.
    /// </summary>
    ExclamationIcon = 48,
    /// <summary>
    /// Specifies the information symbol.
    /// Appears that this value is specified by combining the VB MsgBox constants vbInformation and vbOkayOnly.
    /// </summary>
    InformationIcon = 64
}
