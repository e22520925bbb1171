namespace ImageGear.Display
{
    /// <summary>
    /// Represents the method that handles a scroll change.
    /// </summary>
    public delegate void ImGearScrollChangedEventHandler(object sender, ImGearScrollChangedEventArgs e);
}
