/*
 * Lets the user pick metadata options in the host's list form. A field type of multiSelect allows
 * several choices and any other type allows one, and the chosen indexes are turned back into
 * option strings.
 */
using System.Collections.Generic;
using System.Linq;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.UI;

namespace PriraTor.Connectors.Box.Client.Actions
{
    /// <summary>
    /// The user chooses in the host's list form: one option of an "enum" field, any of a "multiSelect" field.
    /// </summary>
    internal class SelectHandler : ISelectHandler
    {
        public const string ENUM = "enum";
        public const string MULTI_SELECT = "multiSelect";

        public SelectHandler(string field_type)
        {
            FieldType = field_type;
        }

        public string FieldType { get; }

        public (ActionResult result, IEnumerable<string> items) GetItems(IContext context, string[] options)
        {
            var multi_select = FieldType == MULTI_SELECT;
            var result = context.GetService<IFormTools>().ShowChooseFromListForm(multi_select ? "Choose Multi Select value" : "Choose Enum value", "", options,
                (IEnumerable<int>)null, multi_select, out var selected_indexes, null, context.OwnerWindowHandle);
            // Indexes map back into options, so options ["A","B","C"] with [2,0] chosen give
            // ["C","A"]. Items is null unless the form returned Success.
            return (result, result == ActionResult.Success ? selected_indexes.Select(x => options[x]).ToList() : null);
        }
    }
}
