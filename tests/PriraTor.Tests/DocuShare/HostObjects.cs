namespace PriraTor.Tests.DocuShare
{
    using System.Linq;
    using PriraTor.Connectors.Sdk.Service.Actions.Upload;
    using PriraTor.Tests.DocuWare;

    // What 031 passes to a service connector's upload action besides the context and settings (DocuWare/HostObjects.cs).

    /// <summary>The fields of an upload: the built-in ones the connector defined, then the custom ones.</summary>
    internal sealed class FieldSet : View<IFieldObject>, IFieldSet
    {
        public FieldSet(Field[] builtin, Field[] custom) : base(x => ((Field)x).Name, builtin.Concat(custom))
        {
            Fields = new View<ITargetField>(x => x.Name, builtin.Concat(custom));
            BuiltinFields = new View<ITargetField>(x => x.Name, builtin);
            CustomFields = new View<ITargetField>(x => x.Name, custom);
        }

        public string Name => "Root";

        public IFieldSet Parent => null;

        public IFieldSet Root => this;

        public bool IsIgnored => false;

        public IReadOnlyFieldSetDefinition Definition => null;

        public IFieldsView<ITargetField> Fields { get; }

        public IFieldsView<ITargetField> BuiltinFields { get; }

        public IFieldsView<ITargetField> CustomFields { get; }

        public IFieldsView<IFieldSet> FieldSets => new View<IFieldSet>(x => x.Name);
    }
}
