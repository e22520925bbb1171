/*
 * Stores, read-only, what derived results' Success and Error factories pass: Error leaves Value
 * default, Success leaves ErrorMessage null.
 */
namespace PriraTor.Connectors.Sdk.Client.Actions.DataSource;

/// <summary>Success with a value, or an error message.</summary>
public abstract class DataSourceResult<T>
{
    protected DataSourceResult(bool success, T value, string error_message)
    {
        Succeeded = success;
        Value = value;
        ErrorMessage = error_message;
    }

    public bool Succeeded { get; }

    public T Value { get; }

    public string ErrorMessage { get; }
}
