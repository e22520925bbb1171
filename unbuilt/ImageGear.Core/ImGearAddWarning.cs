namespace ImageGear.Core
{
    /// <summary>
    /// Represents a method that receives a warning.
    /// </summary>
    /// <param name="warning">The warning to add.</param>
    public delegate void ImGearAddWarning(ImGearWarning warning);
}
