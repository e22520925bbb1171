namespace ImageGear.Display
{
    /// <summary>
    /// Holds the zoom parameters of one direction.
    /// </summary>
    public struct ImGearZoomComponentInfo
    {
        /// <summary>
        /// Whether the zoom value is fixed.
        /// </summary>
        public bool Fixed;
        /// <summary>
        /// Zoom value.
        /// </summary>
        public double Value;
    }
}
