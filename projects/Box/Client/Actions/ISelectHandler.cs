using System.Collections.Generic;
using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.Connectors.Box.Client.Actions
{
    /// <summary>
    /// How a metadata select browse lets the user choose among a template field's option keys, and the Box field type
    /// ("enum" or "multiSelect") whose fields it serves.
    /// </summary>
    internal interface ISelectHandler
    {
        string FieldType { get; }

        (ActionResult result, IEnumerable<string> items) GetItems(IContext context, string[] options);
    }
}
