namespace ImageGear.Display
{
    /// <summary>Represents the available alias modes set in an object that supports the <see
    /// cref="IImGearAntiAlias">IImGearAntiAlias</see> interface.
    /// </summary>
    /// <remarks>
    /// <para>The <b>ImGearAliasModesClass</b> class defines all possible values for the <i>AliasMode</i> property of an
    /// object that supports the <see cref="IImGearAntiAlias">IImGearAntiAlias</see> interface. 
    /// </para>
    /// </remarks>
    // IMGEARDOTNETDOC(3920)
    public enum ImGearAliasModes
    {
        /// <summary>
        /// Do not use any anti-alias. 
        /// </summary>
        NONE = 0,
        /// <summary>
        /// Averages the black and white pixel values in order to determine the corresponding gray
        /// pixel value.
        /// </summary>
        SCALE_TO_GRAY,
        /// <summary>
        /// Allows black pixels to dominate and determines the corresponding pixel value as a
        /// result of that.
        /// </summary>
        PRESERVE_BLACK,
        /// <summary>
        /// Allows white pixels to dominate and determines the corresponding pixel value as a
        /// result of that.
        /// </summary>
        PRESERVE_WHITE
    }
}
