using System;
using ProtoBuf;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;

/// <summary>A value, or the error that took its place (an exception returned by the service becomes a failed result).</summary>
[ProtoContract]
public class Result<T>
{
    [ProtoMember(1)]
    public T Value { get; set; }

    [ProtoMember(2)]
    public ErrorInfo ErrorInfo { get; set; }

    public bool IsFailed => ErrorInfo != null;

    /// <summary>Throws the service's error message when the call failed.</summary>
    public void ThrowIfFailed()
    {
        if (IsFailed)
            throw new Exception(ErrorInfo.Message);
    }

    public static implicit operator Result<T>(T value) => new() { Value = value };

    public static implicit operator Result<T>(Exception exception) => new() { ErrorInfo = new ErrorInfo { Message = exception.Message } };
}
