namespace ImageGear.Display
{
  /// <summary>Represents the vertical alignment setting for the <see
  /// cref="IImGearAlignment">IImGearAlignment</see> object to use when aligning a bounding
  /// rectangle.
  /// </summary>
  public enum ImGearAlignmentVModes
	{
		/// <summary>
		/// Top-justifies the object to its bounding rectangle.
		/// </summary>
		TOP = 0x0,
		/// <summary>
		/// Centers the object from top to bottom within its bounding rectangle.
		/// </summary>
		CENTER = 0x1,
		/// <summary>
		/// Bottom-justifies the object to its bounding rectangle.
		/// </summary>
		BOTTOM = 0x2
	}
}
