using System;
using System.Runtime.CompilerServices;
using ImageGear.Core;

namespace ImageGear.Display
{
	/// <summary>
	/// Implemented by objects that contain <see cref="IImGearPageDisplay">IImGearPageDisplay</see> objects to pass information between the two objects.
	/// </summary>
	/// <remarks>
	/// 	<para>The <see cref="PicGearDisplayCtrl">PicGearDisplayCtrl</see> implements the <b>IImGearScrollableView</b>
	/// interface so it can provide advanced ImGear display functionality to C# and VB.NET programs.
	/// </para>
	/// </remarks>
	public interface IImGearScrollableView 
    {
        /// <summary>
        /// Returns information about a vertical or horizontal scroll bar of a view.
        /// </summary>
        /// <param name="scrollBarType">
        /// Specifies the type of scroll bar. This can be either: <b>HORIZONTAL</b> or <b>VERTICAL</b>.
        /// </param>
        /// <param name="scrollInfo">
        /// The scroll bar parameters to poll.
        /// </param>
        /// <remarks>
        /// <para>
        /// HORIZONTAL - a horizontal scroll bar
        /// </para><para>
        /// VERTICAL - a vertical scroll bar
        /// </para><para>
        /// GetScrollParam() allows the ImGear display object to retrieve information about the view's current scroll bar state. You can use this function to get information about the scrollbar as shown in the code samples below.
        /// </para>
        /// </remarks>
        void GetScrollParams(ImGearScrollBarType scrollBarType, ref ImGearScrollInfo scrollInfo);
        /// <summary>
        /// Allows the ImGear display object to set the values to be used by a vertical or horizontal scroll bar of the current view. 
        /// </summary>
        /// <param name="scrollBarType">
        ///  Specifies the type of scroll bar for which to set the parameters. This can be either
        ///  <b>HORIZONTAL</b> or <b>VERTICAL</b>.
        /// </param>
        /// <param name="scrollInfo">
        /// Specifies the new parameters of the scroll bar.
        /// </param>
        /// <param name="redraw">
        /// Specify <i>true</i> to redraw the scroll bar to reflect the changes. To update the
        /// window after setting the scroll information, the <i>redraw</i> parameter should be set
        /// to <i>TRUE</i>. If <i>redraw</i> is set to <i>FALSE</i>, for example, the application
        /// does not have to update the window if the position is set to the same as it was
        /// before the function was called.Specify <i>false</i> to not redraw the scroll bar.
        /// </param>
        /// <remarks>
        /// 	<para>
        /// HORIZONTAL - a horizontal scroll bar
        /// </para>
        /// 
        /// <para>
        /// VERTICAL - a vertical scroll bar 
        /// </para>
        /// 
        /// <para>SetScrollParam() allows the ImGear display object to set the values to be used by a vertical or horizontal scroll
        /// bar of the current view. The ImGear display object usually sets the view's scroll parameters
        /// whenever an <see cref="IImGearDisplay">ImGearDisplay</see> object has been changed in such a way that the scroll
        /// parameters are invalid. 
        /// </para>
        /// 
        /// <para>
        /// The ImGear display object usually sets the view's scroll parameters whenever an ImGearDisplay object has been
        /// changed in such a way that the scroll parameters are invalid. View objects need not invoke this
        /// function. 
        /// </para>
        /// </remarks>
        [Obsolete("Use the ScrollChanged event of the page display to receive notifications when the scroll changes.")]
        void SetScrollParams(ImGearScrollBarType scrollBarType, ImGearScrollInfo scrollInfo, bool redraw);

        /// <summary>
        /// Checks if a scroll bar is displayed or not. 
        /// </summary>
        /// <param name="scrollBarType">
        ///  Specifies the type of the scroll bar to check. 
        /// </param>
        /// <returns>
        /// True if the scroll bar is visible; otherwise false.
        /// </returns>
        /// <remarks>
        /// <para>
        /// The scroll bar can be hidden in one of the following two ways: <br/>
        /// 
        /// 1. Calling the ShowScrollBar() method with the state parameter set to <b>false</b>. 
        /// <br/>
        /// 2. Setting the scroll bar mode to SCROLLBAR_ENABLE or SCROLLBAR_DISABLE and
        /// sizing the window so it is larger than the entire image. 
        /// <br/>
        /// </para>
        /// </remarks>
        /// <md>T:ImageGear.Display.IImGearScrollableView</md>
        bool IsScrollBarVisible(ImGearScrollBarType scrollBarType);

        /// <summary>
        /// Checks if a scroll bar is enabled or not. 
        /// </summary>
        /// <param name="scrollBarType">
        ///  Specifies the type of the scroll bar to check. 
        /// </param>
        /// <returns>
        /// True if the scroll bar is enabled; otherwise false.
        /// </returns>
        bool IsScrollBarEnabled(ImGearScrollBarType scrollBarType);

        /// <summary>
        /// Shows or hides the scroll bar.
        /// </summary>
        /// <param name="scrollBarType">
        /// Specifies whether the vertical or horizontal scroll bar should be shown or hidden. This
        /// can be either <b>HORIZONTAL</b> or <b>VERTICAL</b>.
        /// </param>
        /// <param name="state">
        /// Specify <i>true</i> to show the scroll bar and <i>false</i> to hide the scroll bar.
        /// </param>
        /// <remarks>
        /// 	<para>
        /// HORIZONTAL - a horizontal scroll bar
        /// </para>
        /// 
        /// <para>
        /// VERTICAL - a vertical scroll bar 
        /// </para>
        /// 
        /// <para>The method determines the visibility of the view's scrollbar and allows the ImGear display object a mechanism to
        /// show and hide the scroll bar.
        /// </para>
        /// 
        /// <para>
        /// The ImGear display object usually invokes this method when enabling or disabling a scroll bar and when the view or
        /// window changes such that a scroll bar becomes unnecessary. View objects need not
        /// invoke this function.
        /// </para>
        /// </remarks>
        [Obsolete("Use the ScrollChanged event of the page display to receive notifications when the scroll changes.")]
        void ShowScrollBar( ImGearScrollBarType scrollBarType, bool state );

        /// <summary>
        /// Enables or disables the scroll bar.
        /// </summary>
        /// <param name="scrollBarType">
        /// Specifies whether the vertical or horizontal scroll bar is to be enabled or disabled.
        /// This can be either <b>HORIZONTAL</b> or <b>VERTICAL</b>.
        /// </param>
        /// <param name="state">
        /// Specify <i>true</i> to enable the scroll bar and <i>false</i> to disable the scroll bar.
        /// </param>
        /// <remarks>
        /// 	<para>
        /// HORIZONTAL - a horizontal scroll bar
        /// </para>
        /// 
        /// <para>
        /// VERTICAL - a vertical scroll bar 
        /// </para>
        /// 
        /// <para>The method enables or disables the view's scroll bar and allows the ImGear display object a mechanism to
        /// enable or disable the scroll bar. 
        /// </para>
        /// 
        /// <para>
        /// The ImGear display object usually invokes this method with value <em>true</em> when the view can be
        /// scrolled, and with value <em>false</em> when the view is entirely visible.
        /// </para>
        /// </remarks>
        [Obsolete("Use the ScrollChanged event of the page display to receive notifications when the scroll changes.")]
        void EnableScrollBar( ImGearScrollBarType scrollBarType, bool state );

		/// <summary>
		/// Gets the height and width in pixels of a standard horizontal or vertical scroll
		/// bar on the container.
		/// </summary>
		/// <param name="scrollBarType">Specifies whether the vertical or horizontal scroll bar is to
		/// be used. This can be either <b>HORIZONTAL</b> or <b>VERTICAL</b>.</param>
		/// <returns>An <see cref="ImGearSize"/> object containing the height and width in pixels.</returns>
		/// <md>T:ImageGear.Display.IImGearScrollableView</md>
		/// <md>T:ImageGear.Display.PicGearDisplayCtrl</md>
        ImGearSize GetScrollBarDimensions(ImGearScrollBarType scrollBarType);

		/// <summary>
		/// Gets the rectangle in which the view is being drawn.
		/// </summary>
		/// <remarks>
		/// <para>For a standard display control, such as a .NET picture box, the rectangle can represent
		/// the entire client rectangle of the control.  For <see cref="PicGearDisplayCtrl"/>, the calling
		/// client is only providing an interface to the view for the record scroll and zoom
		/// capabilities and the client rectangle information may not specifically pertain to the area in
		/// which the record is drawn (it could be drawing to the non-client area as well).</para>
		/// </remarks>
		/// <md>T:ImageGear.Display.IImGearScrollableView</md>
		ImGearRectangle ClientRectangle { get; }
    }
}
