/*
 * Moves upload field definitions and per-field state between the connector SDK's target fields and
 * the API's UploadField model. ToUploadFields flattens each target field and its definition into
 * one API object. CopyTo builds fresh read-only definitions from API fields and adds them to a
 * field set. CopyStatesTo copies the user's choices (ignored flag, selected type and value) onto
 * fields of the same name already in a set, so the set must hold them first, for example after
 * CopyTo.
 */
using System.Collections.Generic;
using System.Linq;
using PriraTor.Connectors.Sdk.Service.Actions.Upload;
using PriraTor.IntegrationServices.Connectors.Upload;
using PriraTor.IntegrationServices.Contracts.V1.Models;

namespace PriraTor.IntegrationServices.Extensions
{
    internal static class UploadFieldExtensions
    {
        public static IEnumerable<UploadField> ToUploadFields(this IEnumerable<TargetField> source_fields)
        {
            return from field in source_fields.NonNull() select ConvertToUploadField(field);
        }

        private static UploadField ConvertToUploadField(TargetField upload_field)
        {
            return new UploadField
            {
                FieldName = upload_field.Name,
                DefaultToStaticValue = upload_field.Definition.DefaultToStaticValue,
                StaticValueDefault = upload_field.Definition.StaticValueDefault,
                FieldTypes = upload_field.Definition.FieldTypes,
                SelectedType = upload_field.SelectedType,
                IsUserCustom = upload_field.Definition.IsUserCustom,
                IsIgnored = upload_field.IsIgnored,
                SystemMandatory = (upload_field.Definition.ValueRequired == ValueRequiredTypes.SystemMandatory),
                SystemMaxLength = upload_field.Definition.SystemMaxLength,
                UserMandatoryDefault = upload_field.Definition.ValueRequiredDefault == ValueRequiredTypes.UserMandatory,
                UserMaxLengthDefault = upload_field.Definition.UserMaxLengthDefault,
                Mandatory = upload_field.Definition.ValueRequiredDefault != ValueRequiredTypes.UserOptional,
                MaxLength = upload_field.Definition.UserMaxLengthDefault,
                Value = upload_field.Value
            };
        }

        public static void CopyTo(this IEnumerable<UploadField> source_fields, FieldSet target_fields)
        {
            foreach (var source_field in source_fields.NonNull())
            {
                // Folds the flags back into one requirement, with user mandatory taking
                // precedence: UserMandatoryDefault true gives UserMandatory even when
                // SystemMandatory is also true; otherwise SystemMandatory, otherwise UserOptional.
                // Mandatory and MaxLength are not read, so they do not carry through CopyTo.
                var value_required = source_field.UserMandatoryDefault
                    ? ValueRequiredTypes.UserMandatory
                    : source_field.SystemMandatory
                    ? ValueRequiredTypes.SystemMandatory
                    : ValueRequiredTypes.UserOptional;

                // extract a clean, fresh field definition from the upload_field_model
                var target_field = TargetField.FromDefinition(
                    new TargetFieldDefinition(source_field.FieldName, source_field.IsUserCustom)
                    {
                        DefaultFieldType = source_field.SelectedType,
                        DefaultToStaticValue = source_field.DefaultToStaticValue,
                        FieldTypes = source_field.FieldTypes ?? [],
                        IsUserCustom = source_field.IsUserCustom,
                        StaticValueDefault = source_field.StaticValueDefault,
                        SystemMaxLength = source_field.SystemMaxLength,
                        UserMaxLengthDefault = source_field.UserMaxLengthDefault,
                        ValueRequired = value_required,
                        ValueRequiredDefault = value_required
                    }.AsReadOnly());

                // The same requirement is written as both ValueRequired and ValueRequiredDefault,
                // and a null FieldTypes becomes an empty collection. The field's value, ignored
                // flag and selected type are left for CopyStatesTo.
                target_fields.Add(target_field);
            }
        }

        public static void CopyStatesTo(this IEnumerable<UploadField> source_fields, FieldSet target_field_set)
        {
            foreach (var source_field in source_fields.NonNull())
            {
                // Names missing from the set are skipped without error. The indexer's result is
                // cast to TargetField, so a field of another type under that name throws
                // InvalidCastException.
                if (target_field_set.Fields.Contains(source_field.FieldName))
                    source_field.CopyStateTo((TargetField)target_field_set[source_field.FieldName]);
            }
        }

        private static void CopyStateTo(this UploadField source, TargetField target)
        {
            // Only user state is copied; the definition the target was built from is left
            // unchanged.
            target.IsIgnored = source.IsIgnored;
            target.SelectedType = source.SelectedType;
            target.Value = source.Value;
        }
    }
}
