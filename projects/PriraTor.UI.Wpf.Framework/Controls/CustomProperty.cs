/*
 * Supplies a property-grid row whose editor is built from a caller-supplied DataTemplate shown in
 * a ContentPresenter. Without a template, the row gets no editor.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace PriraTor.UI.Wpf.Framework.Controls;

public class CustomProperty : PropertyItemBase
{
    public static readonly DependencyProperty EditorTemplateProperty =
    DependencyProperty.Register(
        nameof(EditorTemplate),
        typeof(DataTemplate),
        typeof(CustomProperty),
        new FrameworkPropertyMetadata());

    static CustomProperty()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(CustomProperty), new FrameworkPropertyMetadata(typeof(CustomProperty)));
    }

    public CustomProperty() : base(false)
    {
    }

    public DataTemplate EditorTemplate
    {
        get => (DataTemplate)GetValue(EditorTemplateProperty);
        set => SetValue(EditorTemplateProperty, value);
    }

    protected override FrameworkElement CreateEditor()
    {
        if (EditorTemplate is DataTemplate d)
        {
            var contentPresenter = new ContentPresenter();
            // A Binding with no path uses the DataContext itself as content, so the template
            // renders against the same data object the presenter inherits.
            contentPresenter.SetBinding(ContentPresenter.ContentProperty,new Binding());
            contentPresenter.ContentTemplate = d;
            contentPresenter.HorizontalAlignment = HorizontalAlignment.Stretch;
            contentPresenter.VerticalAlignment = VerticalAlignment.Center;
            contentPresenter.Margin = new Thickness(0);
            return contentPresenter;
        }
        // Returning null means no editor element. Only a DataTemplate in EditorTemplate produces
        // one.
        return null;
    }

    /// <summary>
    /// Nothing is detached here: the presenter's only binding is to its own DataContext, and no
    /// event handlers were added to it.
    /// </summary>
    protected override void UnhookEditor(FrameworkElement element)
    {
        
    }
}
