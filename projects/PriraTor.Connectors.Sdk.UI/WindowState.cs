namespace PriraTor.Connectors.Sdk.UI
{
    /// <summary>
    /// How a specific window should display.
    /// </summary>
    public enum WindowState
    {
        /// <summary>
        /// The window should display normally.
        /// </summary>
        Normal,

        /// <summary>
        /// The window should be minimized.
        /// </summary>
        Minimized,

        /// <summary>
        /// The window should be maximized.
        /// </summary>
        Maximized,

        /// <summary>
        /// The British spellings the window adapters use.
        /// </summary>
        Minimised = Minimized,
        Maximised = Maximized
    }
}
