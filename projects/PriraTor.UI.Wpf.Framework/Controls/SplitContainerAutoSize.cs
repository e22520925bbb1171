/*
 * Option enums with no behaviour of their own; what each value means depends on the controls that
 * read it.
 */
namespace PriraTor.UI.Wpf.Framework.Controls;

public enum SplitContainerAutoSize
{
    None, Panel1, Panel2
}

public enum SplitContainerDirection
{
    LeftToRight,
    RightToLeft,
    TopToBottom,
    BottomToTop
}

public enum SplitterResizeDirection
{
    Horizontal,
    Vertical
}

public enum TextBoxValidations
{
    None,
    Integer,
    PositiveInteger,
    Decimal,
    PositiveDecimal
}
