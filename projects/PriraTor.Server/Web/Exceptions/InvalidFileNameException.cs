namespace PriraTor.Server.Web.Exceptions;

/// <summary>
/// The name is no valid file name; the API answers 400.
/// </summary>
public class InvalidFileNameException : Exception
{
    public InvalidFileNameException(string file_name)
        : base($"Invalid file name '{file_name}'")
    {
    }
}
