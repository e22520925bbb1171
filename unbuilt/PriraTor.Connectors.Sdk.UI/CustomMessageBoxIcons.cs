namespace PriraTor.Connectors.Sdk.UI
{
    /// <summary>
    /// available icons for message boxes
    /// </summary>
    public enum CustomMessageBoxIcons
    {
        /// <summary>
        /// default icon
        /// </summary>
        DefaultIcon = -1,

        /// <summary>
        /// critical icon
        /// </summary>
        CriticalIcon = 0x10,

        /// <summary>
        /// question icon
        /// </summary>
        QuestionIcon = 0x20,

        /// <summary>
        /// exclamation icon
        /// </summary>
        ExclamationIcon = 0x30,

        /// <summary>
        /// information icon
        /// </summary>
        InformationIcon = 0x40
    }
}
