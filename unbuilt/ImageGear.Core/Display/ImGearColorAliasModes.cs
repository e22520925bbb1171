namespace ImageGear.Display
{
    /// <summary>Represents the color anti-alias technique employed by an object that implements
    /// the <see cref="IImGearColorAntiAlias">IImGearColorAntiAlias</see> interface.</summary>
    /// <remarks>
    /// <para>The <b>ImGearColorAliasModesClass</b> class defines all possible values for the <see
    /// cref="IImGearColorAntiAlias.ColorAliasMode">ColorAliasMode</see> property of an object that supports
    /// the <see cref="IImGearColorAntiAlias">IImGearColorAntiAlias</see> interface.
    /// </para>
    /// </remarks>
    // IMGEARDOTNETDOC(3960)
    public enum ImGearColorAliasModes
    {
        /// <summary>
        /// Use the algorithm currently being used by other existing color anti alias technique
        /// other than PicGear Classic - Colortone.
        /// </summary>
        NONE = 0,
        /// <summary>
        /// Use the PicGear Classic - Colortone algorithm for color anti alias smoothing.
        /// </summary>
        INTERPOLATE = 1

    }
}
