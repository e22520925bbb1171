namespace PriraTor.Connectors.Shared.Core.IO
{
    /// <summary>
    /// Result for filesystem operations.
    /// </summary>
    internal enum FileSystemResult
    {
        /// <summary>
        /// Success
        /// </summary>
        Success = 0,

        /// <summary>
        /// The specified file was not found.
        /// </summary>
        FileNotFound = 1,

        /// <summary>
        /// The specified directory was not found.
        /// </summary>
        DirectoryNotFound = 2,

        /// <summary>
        /// The specified path was too long.
        /// </summary>
        PathTooLong = 3,

        /// <summary>
        /// Unauthorised to perform the operation.
        /// </summary>
        Unauthorised = 4,

        /// <summary>
        /// Disk full.
        /// </summary>
        DiskFull = 5,

        /// <summary>
        /// The file is in use.
        /// </summary>
        InUse = 6,

        /// <summary>
        /// The file or directory name contains illegal characters.
        /// </summary>
        IllegalCharacters = 7,

        /// <summary>
        /// User mapped file
        /// </summary>
        UserMappedFile = 8,

        /// <summary>
        /// Unknown error.
        /// </summary>
        UnknownError = 99
    };
}
