/*
 * Builds a PrimaryNameFormatEdit from a dictionary of name-format field values without calling the
 * client. It fills its own mapping table inline in the constructor. CreateModelFromFields writes
 * each entry onto a new model with the same reflection lookup that ManagerBase uses, and raises
 * the shared mapping exceptions when a key or property is missing.
 */
using System.Collections.Generic;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Managers
{
    internal class NameFormatOperationData : OperationData<NameFormatFields>
    { }

    internal class NameFormatManager
    {
        private readonly ILogger _logger;

        public IReadOnlyDictionary<NameFormatFields, string> FieldMappings { get; }

        public NameFormatManager(ILogger logger)
        {
            _logger = logger;

            // Three keys map to PrimaryNameFormatEdit properties of the same names. A key not
            // listed here makes SetFieldValue throw FieldMappingKeyNotFoundException.
            FieldMappings = new Dictionary<NameFormatFields, string>
            {
                { NameFormatFields.ConfigurationId, nameof(PrimaryNameFormatEdit.ConfigurationId) },
                { NameFormatFields.CustomFormat, nameof(PrimaryNameFormatEdit.CustomFormat) },
                { NameFormatFields.FormattedName, nameof(PrimaryNameFormatEdit.FormattedName) },
            };
        }

        /// <summary>
        /// Fields are applied in dictionary order onto a new model. An empty dictionary gives a
        /// model with default values, and the first failing field throws, so no partial model is
        /// returned.
        /// </summary>
        public PrimaryNameFormatEdit CreateModelFromFields(Dictionary<NameFormatFields, object> fields)
        {
            var model = new PrimaryNameFormatEdit();

            foreach (var field in fields)
            {
                SetFieldValue(model, field.Key, field.Value);            
            }

            return model;
        }

        private System.Reflection.PropertyInfo GetPropertyFromFieldMapping(System.Type object_type, NameFormatFields field_key)
        {
            if (object_type == null)
            {
                throw new System.ArgumentNullException("object_type");
            }

            if (!FieldMappings.TryGetValue(field_key, out string field_name))
            {
                throw new FieldMappingKeyNotFoundException(object_type, field_key.ToString());
            }

            var property = object_type.GetProperty(field_name);
            if (property == null)
            {
                throw new ObjectPropertyNotFoundException(object_type, field_name);
            }

            return property;
        }

        private void SetFieldValue(object item, NameFormatFields field, object value)
        {
            var object_type = item?.GetType() ?? throw new System.ArgumentNullException(nameof(item));

            var property = GetPropertyFromFieldMapping(object_type, field);
            _logger.LogInformation($"Setting {object_type.Name} field '{field}' = '{value}', mapped property = '{property.Name}'");
            // The value is assigned without conversion, so its runtime type must fit the property.
            property.SetValue(item, value);
        }
    }
}
