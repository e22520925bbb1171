namespace System.Diagnostics;

/// <summary>
/// Stands in for the .NET 7 exception of this name, which .NET Standard lacks: thrown when code
/// that should never be reached is reached.
/// </summary>
internal sealed class UnreachableException : Exception
{
    public UnreachableException(string message)
        : base(message)
    {
    }
}
