using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using ImageGear.Core;

namespace ImageGear.Display
{
	/// <summary>
	/// Displays a page with its annotations, zoom, scroll and display settings.
	/// </summary>
	[TypeConverterAttribute(typeof(ImGearPageDisplayConverter))]
	[ComVisible(false)]
	public interface IImGearPageDisplay : ICloneable
	{
		/// <summary>
		/// Gets or sets the DICOM display settings.
		/// </summary>
		IImGearDICOMDisplaySettings DICOMDisplaySettings { get; set; }
		/// <summary>
		/// Gets or sets the lookup table.
		/// </summary>
		ImGearMultichannelLUT LUT { get; set; }
		/// <summary>
		/// Updates the lookup table from a color lookup table and contrast settings.
		/// </summary>
		void UpdateLUT(ImGearMultichannelLUT colorLUT, IImGearContrastSettings contrastSettings);
		/// <summary>
		/// Gets the displayed channels.
		/// </summary>
		ImGearDisplayChannels Channels { get; }
		/// <summary>
		/// Gets the anti-aliasing settings.
		/// </summary>
		IImGearAntiAlias AntiAliasing { get; }
		/// <summary>
		/// Gets the color anti-aliasing settings.
		/// </summary>
		IImGearColorAntiAlias ColorAntiAliasing { get; }
		/// <summary>
		/// Gets the resampling settings.
		/// </summary>
		IImGearResample Resampling { get; }
		/// <summary>
		/// Gets the background settings.
		/// </summary>
		IImGearBackground Background { get; }
		/// <summary>
		/// Gets the layout settings.
		/// </summary>
		IImGearLayout Layout { get; }
		/// <summary>
		/// Gets or sets the displayed page.
		/// </summary>
		ImGearPage Page { get; set; }
		/// <summary>
		/// Gets or sets the annotation page.
		/// </summary>
		ImGearAnnotationPage ARTPage { get; set; }
		/// <summary>
		/// Gets the display orientation.
		/// </summary>
		IImGearOrientation Orientation { get; }
		/// <summary>
		/// For internal use only.
		/// </summary>
		object InternalUseOnly();
		/// <summary>
		/// Updates the zoom from the specified zoom information.
		/// </summary>
		void UpdateZoomFrom(ImGearZoomInfo zoomInfo);
		/// <summary>
		/// Gets the zoom information for the view.
		/// </summary>
		ImGearZoomInfo GetZoomInfo(IImGearScrollableView pageView);
		/// <summary>
		/// Zooms the view to the specified rectangle.
		/// </summary>
		void ZoomToRectangle(IImGearScrollableView pageView, ImGearRectangle rect);
		/// <summary>
		/// Gets the scroll information for the view.
		/// </summary>
		ImGearScrollInfo GetScrollInfo(IImGearScrollableView pageView);
		/// <summary>
		/// Updates the scroll from the specified scroll information.
		/// </summary>
		void UpdateScrollFrom(IImGearScrollableView pageView, ImGearScrollInfo scrollInfo);
		/// <summary>
		/// Scrolls the view to the specified position.
		/// </summary>
		ImGearScrollInfo ScrollTo(IImGearScrollableView pageView, int positionX, int positionY);
		/// <summary>
		/// Handles a scroll of the view.
		/// </summary>
		void HandleScroll(IImGearScrollableView pageView, ImGearScrollBarType scrollBarType, int scrollValue);
		/// <summary>
		/// Converts coordinates between image and device space.
		/// </summary>
		void ConvertCoordinates(IImGearScrollableView pageView, Graphics graphics, ImGearCoordConvModes mode, Array array);
		/// <summary>
		/// Converts coordinates between image and device space.
		/// </summary>
		void ConvertCoordinates(IImGearScrollableView pageView, ImGearCoordConvModes mode, Array array);
		/// <summary>
		/// Occurs when the lookup table is updated.
		/// </summary>
		event EventHandler LUTUpdated;
		/// <summary>
		/// Occurs when the page is zoomed.
		/// </summary>
		event EventHandler PageZoomed;
		/// <summary>
		/// Occurs when the page is scrolled.
		/// </summary>
		event EventHandler PageScrolled;
		/// <summary>
		/// Occurs when the scroll changes.
		/// </summary>
		event ImGearScrollChangedEventHandler ScrollChanged;
	}
}
