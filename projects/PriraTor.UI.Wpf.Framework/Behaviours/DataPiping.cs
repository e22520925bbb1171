/*
 * Lets XAML copy a value from one binding to another. An attached DataPipes collection holds
 * DataPipe objects, and each pipe writes its Source into its Target whenever Source changes.
 * Binding Source to one value and Target to another therefore pushes each change of the first into
 * the second, and never back.
 */
using System.Windows;

namespace PriraTor.UI.Wpf.Framework.Behaviours;

public class DataPiping
{
    /// <summary>
    /// Defaults to null, so a collection has to be supplied in XAML before any pipe is attached.
    /// </summary>
    public static readonly DependencyProperty DataPipesProperty =
        DependencyProperty.RegisterAttached("DataPipes", typeof(DataPipeCollection), typeof(DataPiping), new UIPropertyMetadata(null));
 
    public static void SetDataPipes(DependencyObject o, DataPipeCollection value)
    {
        o.SetValue(DataPipesProperty, value);
    }
 
    public static DataPipeCollection GetDataPipes(DependencyObject o)
    {
        return (DataPipeCollection)o.GetValue(DataPipesProperty);
    }
}

public class DataPipeCollection : FreezableCollection<DataPipe>
{
}

/// <summary>
/// Derives from Freezable so that, inside a FreezableCollection, bindings on the pipe can resolve
/// against the element that holds the collection.
/// </summary>
public class DataPipe : Freezable
{
    // Dependency properties.
    public static readonly DependencyProperty SourceProperty;
    public static readonly DependencyProperty TargetProperty;

    // Register dependency properties.
    static DataPipe()
    {
        SourceProperty = DependencyProperty.Register("Source", typeof(object), typeof(DataPipe), new FrameworkPropertyMetadata(null, OnSourceChanged));
        TargetProperty = DependencyProperty.Register("Target", typeof(object), typeof(DataPipe), new FrameworkPropertyMetadata(null));
    }

    public object Source
    {
        get => GetValue(SourceProperty);
        set => SetValue(SourceProperty, value);
    }

    private static void OnSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((DataPipe)d).OnSourceChanged(e);
    }

    protected virtual void OnSourceChanged(DependencyPropertyChangedEventArgs e)
    {
        Target = e.NewValue;
    }

    public object Target
    {
        get => GetValue(TargetProperty);
        set => SetValue(TargetProperty, value);
    }

    /// <summary>
    /// Freezable requires this factory for cloning; it returns a new pipe with default values.
    /// </summary>
    protected override System.Windows.Freezable CreateInstanceCore()
    {
        return new DataPipe();
    }
}
