using System;
using ProtoBuf;

namespace PriraTor.PluginHost.Shared.PluginHostServices.Contracts;

/// <summary>A value, or the error that took its place (an exception returned by the service becomes a failed result).</summary>
[ProtoContract]
public class Result<T>
{
    [ProtoMember(1)]
    public T Value { get; set; }

    [ProtoMember(2)]
    public ErrorInfo ErrorInfo { get; set; }

    public bool IsFailed => ErrorInfo != null;

    public static implicit operator Result<T>(T value) => new() { Value = value };

    public static implicit operator Result<T>(Exception exception) => new() { ErrorInfo = new ErrorInfo { Message = exception.Message } };
}
