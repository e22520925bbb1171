using System.Windows;

namespace PriraTor.UI.Wpf.Framework;

/// <summary>
/// A presenter that acts as a parent to other presenters. In the human body we use the collective term ‘Viscera’ to refer to organs in the Thorax, Abdomen and Pelvis. In a similar vein we use the term ‘Parent’ to collectively refer to any class that contains a child presenter.
/// </summary>
public interface IParentPresenter
{
    /// <summary>
    /// Untyped attach, so a parent can hand a child presenter its view without knowing the concrete
    /// view type.
    /// </summary>
    void AttachView(FrameworkElement view);

    /// <summary>
    ///     Detaches the view.
    /// </summary>
    void DetachView();
}

/// <inheritdoc />
public interface IPresenterDeprecated<TView> : IParentPresenter
    where TView : FrameworkElement
{
    /// <summary>
    ///     Attaches the presenter to the specified view. The strongly typed view should be validated and stored in the
    ///     presenter class.
    /// </summary>
    /// <param name="view">
    ///     The view.
    /// </param>
    void AttachView(TView view);
}
