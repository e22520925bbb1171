using PriraTor.Connectors.Sdk.Service.Actions.Upload;

namespace PriraTor.IntegrationServices.Connectors.Upload;

/// <summary>
/// A snapshot of items in order, also found by name (ignoring case).
/// </summary>
internal class FieldsView<T> : List<T>, IFieldsView<T>
{
    private readonly Func<T, string> _name;

    public FieldsView(IEnumerable<T> items, Func<T, string> name) : base(items)
    {
        _name = name;
    }

    public T this[string name] => this.First(item => string.Equals(_name(item), name, StringComparison.CurrentCultureIgnoreCase));

    public bool Contains(string name) => this.Any(item => string.Equals(_name(item), name, StringComparison.CurrentCultureIgnoreCase));
}
