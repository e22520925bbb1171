/*
 * Turns a dictionary of non-constituent field values into a NonConstituentAdd model, the type that
 * RelationshipOperationData carries in its Relation property. Instead of deriving from
 * ManagerBase, it keeps its own enum-to-property table and reflection setter. It makes no client
 * call. A key missing from the table, or a mapped name missing from the model, raises the shared
 * mapping exceptions.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Managers
{
    internal class NonConstituentOperationData : OperationData<NonConstituentFields>
    { }

    internal class NonConstituentManager
    {
        private readonly ILogger _logger;

        public IReadOnlyDictionary<NonConstituentFields, string> FieldMappings { get; }

        public NonConstituentManager(ILogger logger)
        {
            _logger = logger;

            // Most keys share their property's name, but FirstName, MiddleName and LastName map to
            // First, Middle and Last, and BirthDate maps to Birthdate. Because nameof is used,
            // every target is checked against the model when the code compiles.
            FieldMappings = new Dictionary<NonConstituentFields, string>()
            {
                { NonConstituentFields.BirthDate, nameof(NonConstituentAdd.Birthdate) },
                { NonConstituentFields.Deceased, nameof(NonConstituentAdd.Deceased) },
                { NonConstituentFields.DeceasedDate, nameof(NonConstituentAdd.DeceasedDate) },
                { NonConstituentFields.FirstName,nameof(NonConstituentAdd.First) },
                { NonConstituentFields.FormerName, nameof(NonConstituentAdd.FormerName) },
                { NonConstituentFields.Gender, nameof(NonConstituentAdd.Gender) },
                { NonConstituentFields.LastName, nameof(NonConstituentAdd.Last) },
                { NonConstituentFields.MiddleName, nameof(NonConstituentAdd.Middle) },
                { NonConstituentFields.PreferredName, nameof(NonConstituentAdd.PreferredName) },
                { NonConstituentFields.Suffix, nameof(NonConstituentAdd.Suffix) },
                { NonConstituentFields.Suffix2, nameof(NonConstituentAdd.Suffix2) },
                { NonConstituentFields.Title, nameof(NonConstituentAdd.Title) },
                { NonConstituentFields.Title2, nameof(NonConstituentAdd.Title2) },
                { NonConstituentFields.Type, nameof(NonConstituentAdd.Type) },
            };
        }

        /// <summary>
        /// Returns a new model on each call, with keys applied in dictionary order. Properties with
        /// no key in the input keep their defaults. An unmapped key or a value of the wrong type
        /// throws before anything is returned.
        /// </summary>
        public NonConstituentAdd CreateModelFromFields(Dictionary<NonConstituentFields, object> fields)
        {
            var model = new NonConstituentAdd();

            foreach(var field in fields)
            {
                SetFieldValue(model, field.Key, field.Value);
            }

            return model;
        }

        /// <summary>
        /// Checks in a fixed order: the null type first, then the key in the table, then the
        /// property on the type, and each failure raises its own exception.
        /// </summary>
        private PropertyInfo GetPropertyFromFieldMapping(Type object_type, NonConstituentFields field_key)
        {
            if (object_type == null)
            {
                throw new ArgumentNullException("object_type");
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

        private void SetFieldValue(object item, NonConstituentFields field, object value)
        {
            // A null item throws before the mapping is consulted.
            var object_type = item?.GetType() ?? throw new ArgumentNullException(nameof(item));

            var property = GetPropertyFromFieldMapping(object_type, field);
            _logger.LogInformation($"Setting {object_type.Name} field '{field}' = '{value}', mapped property = '{property.Name}'");
            property.SetValue(item, value);
        }
    }
}
