namespace PriraTor.Server.Web.Exceptions;

/// <summary>
/// A file of that name is already in the folder; the API answers 409.
/// </summary>
public class FileAlreadyExistsException : Exception
{
    public FileAlreadyExistsException(string file_path)
        : base($"File already exists. Path='{file_path}'")
    {
    }
}
