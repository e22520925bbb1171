/*
 * Manages the custom fields of one constituent, whose id is fixed at construction and used in
 * every call. Add builds a new record under that constituent, fills it from the operation's field
 * values and creates it. Find lists all of the constituent's custom fields and picks a match from
 * that list. Update writes the new values onto the given item and sends it back, and Delete
 * removes a field by id. Every API call blocks on its task before returning.
 */
using System.Collections.Generic;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Managers
{
    [System.Reflection.Obfuscation(Exclude = true)]
    internal class ConstituentCustomFieldManager
        : ManagerBase<CustomField, CustomFieldOperationData, CustomFieldFields>
    {
        private readonly string _constituentId;

        public ConstituentCustomFieldManager(ILogger logger, ConstituentClient client, string constituent_id)
            : base(logger, client)
        {
            _constituentId = constituent_id;
        }

        /// <summary>
        /// Each field key is paired with a name string; note that Comments is paired with the
        /// singular "Comment".
        /// </summary>
        protected override void RegisterFieldMappings(Dictionary<CustomFieldFields, string> field_mappings)
        {
            field_mappings.Add(CustomFieldFields.Id, "Id");
            field_mappings.Add(CustomFieldFields.Category, "Category");
            field_mappings.Add(CustomFieldFields.Comments, "Comment");
            field_mappings.Add(CustomFieldFields.Date, "Date");
            field_mappings.Add(CustomFieldFields.Value, "Value");
        }

        public override CustomField Add(CustomFieldOperationData operation)
        {
            var custom_field = new CustomField();
            custom_field.ParentId = _constituentId;

            UpdateFields(custom_field, operation.FieldValues);
            
            Logger.LogInformation("Adding custom field");
            // .Result blocks until creation finishes and wraps any failure in an
            // AggregateException, whereas the GetAwaiter().GetResult() used by Update and Delete
            // rethrows the original exception.
            var result = client.ConstituentcustomfieldCreateAsync(custom_field).Result;
            // Only the new Id is handed back, so a caller that needs the other values must fetch
            // the record again.
            return new CustomField
            {
                Id = result.Id,
            };
        }

        public override CustomField Find(Dictionary<CustomFieldFields, object> search_fields)
        {
            Logger.LogInformation("Searching for custom field");
            var collection = client.ConstituentcustomfieldlistSingleconstituentAsync(_constituentId).Result;

            return FindMatchIn(collection.Value, search_fields);
        }

        public override void Update(CustomField item, CustomFieldOperationData operation)
        {
            Logger.LogInformation($"Updating custom field {item.Id}");
            UpdateFields(item, operation.FieldValues);
            client.ConstituentcustomfieldEditAsync(item.Id, item).GetAwaiter().GetResult();
        }

        public override void Delete(CustomField item)
        {
            Logger.LogInformation($"Deleting custom field {item.Id}");
            client.ConstituentcustomfieldDeleteAsync(item.Id).GetAwaiter().GetResult();
        }
    }
}
