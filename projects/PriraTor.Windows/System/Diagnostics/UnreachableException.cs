namespace System.Diagnostics
{
    /// <summary>Polyfill of the .NET 7 exception, which .NET Framework 4.8 lacks.</summary>
    public sealed class UnreachableException : Exception
    {
        public UnreachableException()
            : base("The program executed an instruction that was thought to be unreachable.")
        {
        }

        public UnreachableException(string message)
            : base(message)
        {
        }
    }
}
