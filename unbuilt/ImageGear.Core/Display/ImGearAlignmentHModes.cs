namespace ImageGear.Display
{
  /// <summary>Represents the horizontal alignment setting for the <see
  /// cref="IImGearAlignment">IImGearAlignment</see> object to use when aligning a bounding
  /// rectangle.
  /// </summary>
	public enum ImGearAlignmentHModes
	{
    /// <summary>
    /// Left-justifies the object to its bounding rectangle.
    /// </summary>
    LEFT   = 0x0,  
    /// <summary>
    /// Centers the object from left to right within its bounding rectangle.
    /// </summary>
    CENTER = 0x10,
    /// <summary>
    /// Right-justifies the object to its bounding rectangle.
    /// </summary>
    RIGHT  = 0x20  
	}
}
