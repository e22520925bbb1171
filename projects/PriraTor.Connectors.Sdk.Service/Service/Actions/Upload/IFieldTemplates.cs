using System.Collections.Generic;

namespace PriraTor.Connectors.Sdk.Service.Actions.Upload;

/// <summary>Where a connector defines the templates of a repeatable field set.</summary>
public interface IFieldTemplates
{
    IFieldSetDefinition AddFieldSet(string name, IEnumerable<string> field_types);
}
