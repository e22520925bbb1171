using System.Collections.Generic;

namespace PriraTor.Connectors.Sdk.Client.Actions.Upload;

/// <summary>The mapped values of an upload: a tree of field sets (Root has no Parent); enumerates its fields and child sets.</summary>
public interface IFieldSet : IFieldObject, IEnumerable<IFieldObject>
{
    /// <summary>The field or child field set of that name.</summary>
    IFieldObject this[string name] { get; }

    IFieldSet Parent { get; }

    IFieldSet Root { get; }

    IFieldSetDefinition Definition { get; }

    /// <summary>The number of child field sets.</summary>
    int Count { get; }

    /// <summary>The built-in and custom fields.</summary>
    IFieldsView<ITargetField> Fields { get; }

    IFieldsView<ITargetField> BuiltinFields { get; }

    IFieldsView<ITargetField> CustomFields { get; }

    /// <summary>The built-in and custom child field sets.</summary>
    IFieldsView<IFieldSet> FieldSets { get; }

    IFieldsView<IFieldSet> BuiltinFieldSets { get; }

    IFieldsView<IFieldSet> CustomFieldSets { get; }
}
