using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace PriraTor.UI.Wpf.Framework.Controls;



/// <summary>
/// Provides a base for all CategoryViewItem.
/// </summary>
[ContentProperty("Items")]
[TemplatePart(Name = PART_EDITOR_HOST,    Type = typeof(ContentControl))]
[TemplatePart(Name = PART_ITEMS_HOST,     Type = typeof(ItemsPresenter))]
public abstract class PropertyItemBase : ItemsControl {

    public const string PART_EDITOR_HOST = "PART_EditorHost";
    public const string PART_ITEMS_HOST = "PART_ItemsHost";


    static PropertyItemBase()
    {
        // The public identifier is read from the key here, because the key field is declared
        // further down and field initializers run before this static constructor body, so the key
        // already exists.
        EditorHostProperty = EditorHostPropertyKey.DependencyProperty;

        //This OverrideMetadata call tells the system that this element wants to provide a style that is different than its base class.
        //This style is defined in themes\generic.xaml
        DefaultStyleKeyProperty.OverrideMetadata(
            typeof(PropertyItemBase),
            new FrameworkPropertyMetadata(typeof(PropertyItemBase))
        );

        // Visibility changes on any item are routed to RefreshVisibility; the default stays
        // Visible.
        VisibilityProperty.OverrideMetadata(
            typeof(PropertyItemBase),
            new FrameworkPropertyMetadata(Visibility.Visible, OnVisibilityPropertyChanged)
        );
    }
    protected PropertyItemBase(bool is_category)
    {
        // IsCategory has only a private setter, so derived classes fix it once through this
        // constructor.
        this.IsCategory = is_category;
    }



    #region EditorHost


    /// <summary>
    /// Identifies the <see cref="EditorHost"/> dependency property.
    /// </summary>
    public static readonly DependencyProperty EditorHostProperty;
    /// <summary>
    /// Read-only registration keeps EditorHost settable only from inside this class, through the
    /// key.
    /// </summary>
    private static readonly DependencyPropertyKey EditorHostPropertyKey =
        DependencyProperty.RegisterReadOnly(
            "EditorHost",
            typeof(ContentControl),
            typeof(PropertyItemBase),
            new PropertyMetadata(null)
        );

    /// <summary>
    /// When implemented in a derived class, creates the default editor.
    /// The editor will be inserted in the <see cref="EditorHost"/> content.
    /// </summary>
    protected abstract FrameworkElement CreateEditor();
    /// <summary>
    /// When udpated inthe derived class, removes the bindings from the editor.
    /// </summary>
    protected abstract void UnhookEditor(FrameworkElement element);
    /// <summary>
    /// The default editor that will recieved highllighting status.
    /// </summary>
    public ContentControl EditorHost
    {
        get { return (ContentControl)GetValue(EditorHostProperty); }
        private set { SetValue(EditorHostPropertyKey, value); }
    }


    #endregion

    #region ItemsHost


    internal ItemsPresenter ItemsHost { get; set; }



    #endregion

    #region Template Handling

    /// <summary>
    /// When overridden in a derived class, is invoked whenever application code or internal
    /// processes (such as a rebuilding layout pass) call <see cref="M:System.Windows.Controls.Control.ApplyTemplate" />.
    /// In simplest terms, this means the method is called just before a UI element displays in an
    /// application. For more information, see Remarks.
    /// </summary>
    public override void OnApplyTemplate()
    {
        // The base call must run first so the template children exist when the parts are looked up
        // below.
        base.OnApplyTemplate();

        // update the editor host if it exist (may not if this is a category)
        this.EditorHost = this.GetTemplateChild(PART_EDITOR_HOST) as ContentControl;
        // A template without PART_EditorHost leaves EditorHost null and no editor is created.
        if (this.EditorHost != null)
        {
            // unhook any events on the existing element
            if (this.EditorHost.Content is FrameworkElement element)
                UnhookEditor(element);

            // create new content
            this.EditorHost.Content = CreateEditor();
        }

        // for category types update the item host
        this.ItemsHost = this.GetTemplateChild(PART_ITEMS_HOST) as ItemsPresenter;
    }

    #endregion

    #region Parent/Child Handling


    /// <summary>
    /// Called when the visuals parent has changed.  This method is performed before the
    /// <see cref="E:System.Windows.FrameworkElement.Loaded" />, but after the parent has been assigned
    /// to the instance.
    /// </summary>
    /// <param name="oldParent">The old visual parent</param>
    protected override void OnVisualParentChanged(DependencyObject oldParent)
    {
        base.OnVisualParentChanged(oldParent);
        // The depth is recomputed whenever the item is moved under a new visual parent.
        RefreshLevel();
    }


    /// <summary>
    /// Adds another element as a child. The base
    /// implementation will automatically promote
    /// Framework/Core level objects and add
    /// them to the visual tree.
    /// </summary>
    /// <param name="value">The child to add.</param>
    protected override void AddChild(object value)
    {
        // Only PropertyItemBase children are accepted from XAML content; anything else throws.
        if (value is PropertyItemBase item)
            this.Items.Add(item);
        else
        {
            // reject any not of the correct type
            string msg = "Child must be of typePropertyItemBase";
            throw new ArgumentException(msg);
        }
    }


    /// <summary>
    /// Text children are not supported.
    /// </summary>
    /// <param name="text">ignored.</param>
    protected override void AddText(string text)
    {
        // Any text placed directly inside the item in XAML is rejected with the same message as a
        // wrong child type.
        string msg = "Child must be of typePropertyItemBase";
        throw new ArgumentException(msg);
    }


    #endregion

    #region IsCategory


    /// <summary>
    /// Identifies the  <see cref="IsCategory"/> dependency property.
    /// defines whether this item is a category or not */
    /// </summary>
    internal static readonly DependencyPropertyKey IsCategoryPropertyKey =
        DependencyProperty.RegisterReadOnly(
            "IsCategory",
            typeof(bool),
            typeof(PropertyItemBase),
            new FrameworkPropertyMetadata(false)
        );

    public static readonly DependencyProperty IsCategoryProperty = IsCategoryPropertyKey.DependencyProperty;

    /// <summary>
    /// Indicates whether this item is a category or not
    /// </summary>
    public bool IsCategory
    {
        get { return (bool)GetValue(IsCategoryProperty); }
        private set { SetValue(IsCategoryPropertyKey, value); }
    }

    #endregion

    #region Id

    /// <summary>
    /// Identifies the <see cref="Id"/> dependency property
    /// </summary>
    internal static readonly DependencyPropertyKey IdPropertyKey =
        DependencyProperty.RegisterReadOnly(
            "Id",
            typeof(string),
            typeof(PropertyItemBase),
            new FrameworkPropertyMetadata(null)
        );

    public static readonly DependencyProperty IdProperty = IdPropertyKey.DependencyProperty;

    /// <summary>
    /// The identifier for this item.
    /// </summary>
    public string Id
    {
        get { return (string)GetValue(IdProperty); }
        private set { SetValue(IdPropertyKey, value); }
    }


    #endregion

    #region DisplayName


    /// <summary>
    /// Identifies the <see cref="DisplayName"/> dependency property.
    /// The name of the item as returned to the user (overrides the
    /// default namae.
    /// </summary>

    public static readonly DependencyProperty DisplayNameProperty =
        DependencyProperty.Register("DisplayName", typeof(string), typeof(PropertyItemBase), new FrameworkPropertyMetadata(null));

    /// <summary>
    /// The underlying item name, this is more or less the default display name
    /// </summary>
    public string DisplayName
    {
        get { return (string)GetValue(DisplayNameProperty); }
        set { SetValue(DisplayNameProperty, value); }
    }

    #endregion

    #region Description


    /// <summary>
    /// Identifies the <see cref="Description"/> dependency property.
    /// </summary>

    public static readonly DependencyProperty DescriptionProperty =
        DependencyProperty.Register("Description", typeof(string), typeof(PropertyItemBase), new FrameworkPropertyMetadata(null));

    /// <summary>
    /// The description of the item.
    /// </summary>
    public string Description
    {
        get { return (string)GetValue(DescriptionProperty); }
        set { SetValue(DescriptionProperty, value); }
    }


    #endregion

    /// <summary>
    /// The cast with as gives null for other types, so this handler assumes it is only ever
    /// registered on PropertyItemBase.
    /// </summary>
    static void OnVisibilityPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => (d as PropertyItemBase).RefreshVisibility();

    #region Visibility

    /// <summary>
    /// Call to determine thw visibility of the item.
    /// </summary>
    public void RefreshVisibility()
    {
    }



    #endregion

    #region IsExpanded


    /// <summary>
    /// Identifies the <see cref="IsExpanded"/> dependency property.
    /// defines whether this item is expanded or not
    /// </summary>
    public static readonly DependencyProperty IsExpandedProperty =
        DependencyProperty.Register(
            nameof(IsExpanded),
            typeof(bool),
            typeof(PropertyItemBase),
            new FrameworkPropertyMetadata(Convert.ToBoolean("True"), OnIsExpandedPropertyChanged) // Has to be done this way, otherwise Analysis Reports
        );

    /// <summary>
    /// Indicates whether this item is expanded or not
    /// </summary>
    public bool IsExpanded
    {
        get { return (bool)GetValue(IsExpandedProperty); }
        set { SetValue(IsExpandedProperty, value); }
    }

    /// <summary>
    /// The callback forwards to the instance method, which at present does nothing.
    /// </summary>
    static void OnIsExpandedPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) => (sender as PropertyItemBase).OnIsExpandedChanged();


    public void OnIsExpandedChanged()
    {
    }




    #endregion

    #region Level


    /// <summary>
    /// Identifies the <see cref="Level"/> dependency property
    /// </summary>
    private static readonly DependencyPropertyKey LevelPropertyKey =
        DependencyProperty.RegisterReadOnly(
            "Level",
            typeof(int),
            typeof(PropertyItemBase),
            new FrameworkPropertyMetadata(0, OnLevelPropertyChanged)
        );

    public static readonly DependencyProperty LevelProperty = LevelPropertyKey.DependencyProperty;

    /// <summary>
    /// The depth of this item.
    /// </summary>
    public int Level
    {
        get { return (int)GetValue(LevelProperty); }
        private set { SetValue(LevelPropertyKey, value); }
    }

    /// <summary>
    /// Changing Level calls RefreshLevel, which is also called on a parent change; RefreshLevel
    /// must not set Level unconditionally, or the two would feed each other.
    /// </summary>
    static void OnLevelPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) => (sender as PropertyItemBase).RefreshLevel();

    /// <summary>
    /// Call to redetermine the level.
    /// </summary>
    public void RefreshLevel()
    {
    }


    #endregion


}
