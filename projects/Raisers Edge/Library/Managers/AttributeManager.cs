/*
 * Adds, finds, updates and removes attributes in one attribute collection, such as the one
 * AddressManager passes for a single address. Add creates an attribute and writes the supplied
 * fields, and reads and writes map AttributeFields to API attribute fields through
 * ConvertFieldEnum. Category is read differently from how it is written: a read turns the stored
 * type id into its description through the session's attribute type server.
 */
using System.Linq;
using BBREAPI7;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.RaisersEdge.Library.Managers
{
    [System.Reflection.Obfuscation(Exclude = true)]
    internal class AttributeManager : ManagerBase<IBBAttribute, AttributeOperationData, AttributeFields>
    {
        private readonly IBBAttributesAPI _attributes;

        public AttributeManager(ILogger logger, RESession session, IBBAttributesAPI attributes) : base(logger, session)
        {
            _attributes = attributes;
        }

        public override IBBAttribute Add(AttributeOperationData operation)
        {
            Logger.LogInformation("Adding attribute");
            var attribute = _attributes.Add();
            UpdateFields(attribute, operation.FieldValues);
            return attribute;
        }

        public override IBBAttribute Find(System.Collections.Generic.Dictionary<AttributeFields, object> search_fields)
        {
            Logger.LogInformation("Searching for attribute");
            return FindMatchIn(_attributes.Cast<IBBAttribute>(), search_fields);
        }

        public override void Update(IBBAttribute item, AttributeOperationData operation)
        {
            Logger.LogInformation("Updating attribute");
            UpdateFields(item, operation.FieldValues);
        }

        public override void Delete(IBBAttribute item)
        {
            Logger.LogInformation("Deleting attribute");
            _attributes.Remove(item);
        }

        protected override void SetFieldValue(IBBAttribute item, AttributeFields field, object value)
        {
            Logger.LogInformation($"Setting attribute field: Name='{field}' Value='{value}'");
            item[ConvertFieldEnum(field)] = value;
        }

        protected override object GetFieldValue(IBBAttribute item, AttributeFields field)
        {
            Logger.LogDebug($"Getting attribute field: Name='{field}'");
            // A Category read returns description text, while a Category write stores the given
            // value in the type id field as is. The stored id must be a digit string: the cast
            // throws InvalidCastException for a non-string, and int.Parse throws otherwise.
            if (field == AttributeFields.Category)
            {
                var attribute_type_id = int.Parse((string)item[EattributeFields.Attribute_fld_ATTRIBUTETYPES_ID]);
                return Session.AttributeTypeServer.GetAttributeTypeDescription(attribute_type_id);
            }
            return item[ConvertFieldEnum(field)];
        }

        /// <summary>
        /// Four fields are mapped; Description is stored in the attribute's value field.
        /// </summary>
        private static EattributeFields ConvertFieldEnum(AttributeFields enum_value)
        {
            switch (enum_value)
            {
                case AttributeFields.Category: return EattributeFields.Attribute_fld_ATTRIBUTETYPES_ID;
                case AttributeFields.Description: return EattributeFields.Attribute_fld_VALUE;
                case AttributeFields.Date: return EattributeFields.Attribute_fld_ATTRIBUTEDATE;
                case AttributeFields.Comments: return EattributeFields.Attribute_fld_COMMENTS;
            }
            throw new System.ComponentModel.InvalidEnumArgumentException(nameof(enum_value), (int)enum_value, typeof(AttributeFields));
        }
    }
}
