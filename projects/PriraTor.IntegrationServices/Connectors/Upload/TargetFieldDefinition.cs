/*
 * A mutable target-field definition that converts to a read-only view and can be rebuilt from one.
 * AsReadOnly wraps this instance in a ReadOnlyTargetFieldDefinition, and the second constructor
 * builds a mutable definition from such a view by copying each property. DeepClone returns a copy
 * whose FieldTypes list is separate from this one's. The explicit interface members forward to the
 * typed public methods.
 */
using System.Collections.Generic;
using PriraTor.Connectors.Sdk.Service.Actions.Upload;

namespace PriraTor.IntegrationServices.Connectors.Upload
{
    internal class TargetFieldDefinition : ICoreFieldDefinitionObject, ITargetFieldDefinition
    {
        public FieldDefinitionObjectTypes ObjectType { get; } = FieldDefinitionObjectTypes.TargetField;

        public IEnumerable<string> FieldTypes { get; set; } = [];

        public string DefaultFieldType { get; set; } = string.Empty;

        public string StaticValueDefault { get; set; } = string.Empty;

        /// <summary>
        /// Only the name and the custom flag are set. FieldTypes starts empty, the two default
        /// strings start empty, TemplateName is null, and the numeric and enum values keep their
        /// defaults.
        /// </summary>
        public TargetFieldDefinition(string name, bool is_user_custom)
        {
            Name = name;
            IsUserCustom = is_user_custom;
        }

        public TargetFieldDefinition(ReadOnlyTargetFieldDefinition item_to_copy)
        {
            StaticValueDefault = item_to_copy.StaticValueDefault;
            DefaultToStaticValue = item_to_copy.DefaultToStaticValue;
            // The sequence reference is taken over as is, so this object shares it with the
            // source; DeepClone gives a separate list.
            FieldTypes = item_to_copy.FieldTypes;
            DefaultFieldType = item_to_copy.DefaultFieldType;
            SystemMaxLength = item_to_copy.SystemMaxLength;
            UserMaxLengthDefault = item_to_copy.UserMaxLengthDefault;
            ValueRequired = item_to_copy.ValueRequired;
            ValueRequiredDefault = item_to_copy.ValueRequiredDefault;
            Name = item_to_copy.Name;
            // A get-only auto property may still be assigned inside a constructor, which is why
            // this assignment compiles.
            ObjectType = item_to_copy.ObjectType;
            IsUserCustom = item_to_copy.IsUserCustom;
            TemplateName = item_to_copy.TemplateName;
        }

        public string Name { get; set; }

        public bool IsUserCustom { get; set; }

        public string TemplateName { get; set; }

        public bool DefaultToStaticValue { get; set; }

        public int SystemMaxLength { get; set; }

        public int UserMaxLengthDefault { get; set; }

        public ValueRequiredTypes ValueRequired { get; set; }

        public ValueRequiredTypes ValueRequiredDefault { get; set; }

        public ReadOnlyTargetFieldDefinition AsReadOnly() => new(this);

        ICoreReadOnlyFieldDefinitionObject ICoreFieldDefinitionObject.AsReadOnly() => AsReadOnly();

        ICoreFieldDefinitionObject ICoreFieldDefinitionObject.DeepClone() => DeepClone();

        public TargetFieldDefinition DeepClone()
        {
            var c = (TargetFieldDefinition)this.MemberwiseClone();

            if (FieldTypes != null)
                c.FieldTypes = new List<string>(FieldTypes);

            return c;
        }
    }
}
