using System;

namespace PriraTor.WebApps.API;

/// <summary>
/// A failed WebApps API call; the message is the cause's.
/// </summary>
public class PriraTorApiException : Exception
{
    public PriraTorApiException(Exception inner_exception) : base(inner_exception.Message, inner_exception)
    {
    }
}
