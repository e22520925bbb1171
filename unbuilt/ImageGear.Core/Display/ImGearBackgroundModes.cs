using System;

namespace ImageGear.Display
{
  /// <summary>Represents the display background setting for the <see cref="IImGearBackground">
  /// IImGearBackground</see> object.
  /// </summary>
  /// <remarks>
  /// <para>
  /// The <see cref="ImGearBackground"/> object lets you control background filling capabilities. The object is positioned behind an image,
  /// and generates background area outside and under an image.
  /// </para>
  /// </remarks>
  // IMGEARDOTNETDOC(4026)
  public enum ImGearBackgroundModes
	{
    /// <summary>
    /// In case you don't want to use any filling under and outside the image, ignoring the
    /// layout size.
    /// </summary>
    /// <remarks>
    /// 	<para>If the layout size is larger than the width/height of the image (with the 
    /// <see cref="ImGearLayout.Align"/> property of the <see cref="ImGearLayout"/> object set
    /// to <see cref="ImGearAlignmentModesClass.ALIGN_CENTER"/>), you will see the
    /// image background and a border with the size of the difference between the layout
    /// size and an image size. This is the behavior of the ImGear display functions on default.
    /// ImGear display object also supports <see cref="IImGearColorAntiAlias"/>, <see cref="IImGearAntiAlias"/>,
    /// <see cref="IImGearResample"/> objects in this case.
    /// </para>
    /// <para>If the <see cref="ImGearLayout.Align"/> property of the <see cref="ImGearLayout"/>
    /// object is set to <see cref="ImGearAlignmentModesClass.ALIGN_LEFT"/> or <see
    /// cref="ImGearAlignmentModesClass.ALIGN_RIGHT"/> and the layout size is larger than an
    /// image size, the background is also visible in order to meet the alignment
    /// properties. 
    /// </para>
    /// </remarks>
    NONE = 0,
    /// <summary>
    /// Fills the background of the parent control under the image. You will not see any
    /// filling outside an image. This type of the background is not affected by the <see cref="IImGearAlignment"/>
    /// object. The resampling process is not used in this case.
    /// </summary>
    UNDER_IMAGE,
    /// <summary>
    /// Any area outside an image (with respect to the <see cref="ImGearAlignmentModesClass.ALIGN_CENTER">ALIGN_CENTER</see>
    /// or <see cref="ImGearAlignmentModesClass.ALIGN_LEFT">ALIGN_LEFT</see>,
    /// <see cref="ImGearAlignmentModesClass.ALIGN_TOP">ALIGN_TOP</see> alignment properties) is filled with the background color.
    /// However if ImGear Display Object supports PageZoom, ImGear Display object will stop scrolling when it reaches the edge of the image even if
    /// there is no content inside the object - it will still try to preserve the one image pixel filling of the object in that way.
    /// ImGear display object also support <see cref="IImGearColorAntiAlias"/>, <see cref="IImGearAntiAlias"/>, <see cref="IImGearResample"/>
    /// interfaces.
    /// </summary>
    BEYOND_IMAGE
	}
}
