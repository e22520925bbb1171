/*
 * Supplies a category row whose editor is a Rectangle filled with the CategoryHeaderBackground of
 * the nearest enclosing PropertyGrid, so the header colour is set once on the grid.
 */
using System.Windows;
using System.Windows.Data;
using System.Windows.Shapes;

namespace PriraTor.UI.Wpf.Framework.Controls;

public class CategoryProperty : PropertyItemBase
{
    static CategoryProperty()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(CategoryProperty), new FrameworkPropertyMetadata(typeof(CategoryProperty)));
    }

    public CategoryProperty() : base(true)
    {
    }

    protected override FrameworkElement CreateEditor()
    {
        Rectangle rectangle = new Rectangle();

        // FindAncestor at level 1 picks the closest PropertyGrid up the tree. Taking the path from
        // the registered property's Name keeps it in step with the declaration.
        rectangle.SetBinding(Shape.FillProperty, new Binding(PropertyGrid.CategoryHeaderBackgroundProperty.Name)
        {
            RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(PropertyGrid), 1),
            Mode = BindingMode.OneWay,
        });

        return rectangle;
    }

    protected override void UnhookEditor(FrameworkElement element)
    {
        if (element is Rectangle r)
            r.SetBinding(Shape.FillProperty, (BindingBase)null);
    }
}
