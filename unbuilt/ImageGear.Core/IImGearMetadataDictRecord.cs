namespace ImageGear.Core {
    /// <summary>
    ///  Provides ability for users to add tags to metadata dictionary, get information about existing tags, and change the name of predefined tags.
    /// </summary>
    public interface IImGearMetadataDictRecord
    {
        
        /// <summary>
        /// Sets or returns the tag ID of a metadata record.
        /// </summary>
        int Tag { get; set; }
        /// <summary>
        /// Sets or returns the name of a metadata record.
        /// </summary>
        string Name { get; set; }
    }
}
