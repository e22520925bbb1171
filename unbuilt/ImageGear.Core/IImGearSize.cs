namespace ImageGear.Core
{
    /// <summary>
    /// IImGearSize Interface
    /// </summary>
    /// <remarks>
    /// 	<para>
    /// The <b>IImGearSize</b> interface represents the width and height of an object.
    /// </para>
    /// </remarks>
	public interface IImGearSize
    {
		/// <summary>
		/// Horizontal Dimension
		/// </summary>
		/// <md>T:ImageGear.Display.IImGearDisplay</md>
		/// <md>T:ImageGear.Display.ImGearHWndDisplay</md>
		int cX { get; set; }
		/// <summary>
		/// Vertical Dimension
		/// </summary>
		/// <md>T:ImageGear.Display.IImGearDisplay</md>
		/// <md>T:ImageGear.Display.ImGearHWndDisplay</md>
        int cY { get; set; }
    }
}
