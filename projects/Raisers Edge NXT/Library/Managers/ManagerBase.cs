/*
 * Supplies the shared create, find, update and delete dispatch for constituent sub-record
 * managers. A caller fills an OperationData with an action, search fields and field values, then
 * calls Execute, which runs Find and then picks Add, Update or Delete from the action. In the
 * constructor, subclasses register a map from field enum to model property name. SetFieldValue and
 * GetFieldValue resolve that map by reflection, so one table drives both writing models and
 * matching search results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdgeNxt.Library.Managers
{
    [Obfuscation(Exclude = true)]
    abstract class OperationData<TField>
    {
        /// <summary>
        /// SearchFields selects the existing record and FieldValues holds what Add and Update
        /// write; both start empty and have no setter, so callers fill them instead of replacing
        /// them.
        /// </summary>
        public Dictionary<TField, object> SearchFields { get; } = new Dictionary<TField, object>();
        public Dictionary<TField, object> FieldValues { get; } = new Dictionary<TField, object>();
        public ManagerActions Action { get; set; }
    }

    [Obfuscation(Exclude = true)]
    abstract class ManagerBase<TModel, TData, TField> where TData : OperationData<TField>
    {
        public ILogger Logger { get; }
        public ConstituentClient client { get; }

        public IReadOnlyDictionary<TField, string> FieldMappings { get; }

        /// <summary>
        /// RegisterFieldMappings is a virtual call made from this constructor, so it runs before
        /// the subclass constructor body and must not read subclass fields such as the constituent
        /// id, which are still unset.
        /// </summary>
        public ManagerBase(ILogger logger, ConstituentClient client)
        {
            Logger = logger;
            this.client = client;

            var field_mappings = new Dictionary<TField, string>();
            RegisterFieldMappings(field_mappings);
            // A duplicate key registered by a subclass makes Dictionary.Add throw during
            // construction.
            FieldMappings = field_mappings;
        }

        public abstract TModel Add(TData operation);

        /// <summary>
        /// Every action except Create calls Find first. For example, CreateOrUpdate with
        /// SearchFields {Address: x} adds a record when no listed item has that address; otherwise
        /// it edits the first match and returns it.
        /// </summary>
        public TModel Execute(TData operation)
        {
            switch (operation.Action)
            {
                case ManagerActions.Create:
                    return Add(operation);

                case ManagerActions.CreateIfNotExists:
                {
                    var existing = Find(operation.SearchFields);
                    if (existing == null)
                    {
                        return Add(operation);
                    }

                    return existing;
                }

                case ManagerActions.CreateOrUpdate:
                {
                    var existing = Find(operation.SearchFields);
                    if (existing == null)
                    {
                        return Add(operation);
                    }

                    Update(existing, operation);
                    return existing;
                }

                case ManagerActions.Delete:
                {
                    var existing = Find(operation.SearchFields);
                    Delete(existing);

                    return existing;
                }

                case ManagerActions.Update:
                {
                    var existing = Find(operation.SearchFields);
                    if (existing == null)
                    {
                        throw new System.Exception("Could not find item for update");
                    }

                    Update(existing, operation);
                    return existing;
                }

                // An action value outside the handled cases does nothing and returns the model
                // type's default.
                default:
                    return default;
            }
        }

        /// <summary>
        /// Operations run in order and their results are discarded; an exception stops the loop,
        /// and operations already run stay applied.
        /// </summary>
        public void ExecuteAll(IEnumerable<TData> operations)
        {
            foreach(var op in operations)
            {
                Execute(op);
            }
        }

        public abstract TModel Find(Dictionary<TField, object> search_fields);

        public abstract void Update(TModel item, TData operation);

        public abstract void Delete(TModel item);

        protected abstract void RegisterFieldMappings(Dictionary<TField, string> field_mappings);

        /// <summary>
        /// Returns the first match in enumeration order, or default when nothing matches. The items
        /// are enumerated twice, once by Count and once by the loop.
        /// </summary>
        protected virtual TModel FindMatchIn(IEnumerable<TModel> items, Dictionary<TField, object> search_fields)
        {
            Logger.LogInformation("Searching fields = " + string.Join(", ", search_fields.Keys));
            Logger.LogInformation($"Item count = {items.Count()}");

            foreach (var item in items)
            {
                if(IsMatch(item, search_fields))
                {
                    Logger.LogInformation("Found match");
                    return item;
                }
            }

            return default;
        }

        /// <summary>
        /// An empty search dictionary throws; without this check every item would match and Find
        /// would return the first record.
        /// </summary>
        protected bool IsMatch(TModel item, Dictionary<TField, object> search_fields)
        {
            if(!search_fields.Any())
            {
                throw new System.Exception("One or more search fields are required");
            }

            foreach (var field in search_fields)
            {
                // Null becomes an empty string and both sides are compared as text, so null equals
                // "", a search value of "true" matches a bool property (Convert gives "True"), and
                // 5 matches "5".
                var source_value = Convert.ToString(field.Value ?? "");
                var target_value = Convert.ToString(GetFieldValue(item, field.Key) ?? "");
                Logger.LogInformation($"Comparing field value: Source='{source_value}' Target='{target_value}'");

                // Convert.ToString formats numbers and dates with the current culture, and the
                // comparison uses the same culture, so results depend on the thread's culture.
                if (!string.Equals(source_value, target_value, StringComparison.CurrentCultureIgnoreCase))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The item is typed as object so a model other than TModel can be filled, as the
        /// relationship add and edit types are. Values are assigned as-is, and a value whose type
        /// does not fit the property makes SetValue throw.
        /// </summary>
        protected virtual void UpdateFields(object item, Dictionary<TField, object> fields)
        {
            foreach(var field in fields)
            {
                SetFieldValue(item, field.Key, field.Value);
            }
        }

        /// <summary>
        /// Copies each public property of source onto the target property of the same name,
        /// skipping names the target lacks. A matching target property without a setter or with an
        /// incompatible type makes SetValue throw.
        /// </summary>
        protected static void CopyObjectProperties(object source, object target)
        {
            PropertyInfo[] properties = source.GetType().GetProperties();
            Type targetType = target.GetType();

            foreach (PropertyInfo sourceProperty in properties)
            {
                PropertyInfo targetProperty = targetType.GetProperty(sourceProperty.Name);

                if (targetProperty != null)
                {
                    object value = sourceProperty.GetValue(source);
                    targetProperty.SetValue(target, value);
                }
            }
        }

        /// <summary>
        /// The property is looked up on the object's runtime type, not on TModel, so the mapped
        /// name must exist on whatever object is passed in.
        /// </summary>
        private PropertyInfo GetPropertyFromFieldMapping(Type object_type, TField field_key)
        {
            if (object_type == null)
            {
                throw new ArgumentNullException("object_type");
            }

            if(!FieldMappings.TryGetValue(field_key, out string field_name))
            {
                throw new FieldMappingKeyNotFoundException(object_type, field_key.ToString());
            }

            var property = object_type.GetProperty(field_name);
            if(property == null)
            {
                throw new ObjectPropertyNotFoundException(object_type, field_name);
            }

            return property;
        }

        protected void SetFieldValue(object item, TField field, object value)
        {
            // A null item throws ArgumentNullException naming item before any mapping lookup.
            var object_type = item?.GetType() ?? throw new ArgumentNullException(nameof(item));

            var property = GetPropertyFromFieldMapping(object_type, field);
            Logger.LogInformation($"Setting {object_type.Name} field '{field}' = '{value}', mapped property = '{property.Name}'");
            property.SetValue(item, value);
        }

        protected object GetFieldValue(object item, TField field)
        {
            var object_type = item?.GetType() ?? throw new ArgumentNullException(nameof(item));

            var property = GetPropertyFromFieldMapping(object_type, field);
            Logger.LogInformation($"Getting {object_type.Name} field '{field}', mapped property = '{property.Name}'");

            var value = property.GetValue(item);
            // Only the value itself is logged at debug level; the lookup line above is logged at
            // information level.
            Logger.LogDebug($"Value = '{value}'");
            return value;
        }
    }
}
