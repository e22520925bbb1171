/*
 * Maps upload settings to INI keys: the upload's own section, upload conditions, the document path
 * mapping and a tree of upload fields. Conditions and the path mapping each use a fixed set of
 * keys with no index. Fields are stored flat, under keys suffixed with their index, plus a
 * FieldCount key. Serialising a field list flattens the tree depth-first, numbers FieldId from 1
 * and records each ParentId. Deserialising reads FieldCount fields, upgrades old layouts when the
 * parent meta asks for it, and rebuilds the tree from the ParentId links. Every method reads and
 * writes through the shared _config.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PriraTor.Configuration.Models;
using Microsoft.Extensions.Logging;

namespace PriraTor.Settings.Serialisers.IniSerialisers;

public partial class IniSerialiser
{
    /// <summary>
    /// Removes the upload by deleting its whole section, so every key in that section goes,
    /// whichever object wrote it.
    /// </summary>
    private RemoveObjectResult RemoveUpload(string upload_name)
    {
        var ret = new RemoveObjectResult();
        var section_name = UploadSectionName(upload_name);
        _config.DeleteSection(section_name);
        return ret;
    }

    /// <summary>
    /// Condition keys carry no index, so one section holds one condition. The nested input value is
    /// stored as four separate keys beside the condition's own three, with enums written as
    /// integers.
    /// </summary>
    internal SerialiseResult Serialise(UploadConditionConfiguration upload_condition, string section_name)
    {
        var ret = new SerialiseResult();
        _config.SaveChangedSetting(section_name, "ConditionActionType", (int) _defaultUploadCondition.ActionType, (int) upload_condition.ActionType);
        _config.SaveChangedSetting(section_name, "ConditionComparisonType", (int) _defaultUploadCondition.ComparisonType, (int) upload_condition.ComparisonType);
        _config.SaveChangedSetting(section_name, "ConditionComparisonValue", _defaultUploadCondition.ComparisonValue, upload_condition.ComparisonValue);
        _config.SaveChangedSetting(section_name, "ConditionInputValueSource", (int) _defaultUploadCondition.InputValue.ValueSource, (int) upload_condition.InputValue.ValueSource);
        _config.SaveChangedSetting(section_name, "ConditionInputStaticValue", _defaultUploadCondition.InputValue.StaticValue, upload_condition.InputValue.StaticValue);
        _config.SaveChangedSetting(section_name, "ConditionInputCsvColumnIndex", _defaultUploadCondition.InputValue.CsvColumnIndex, upload_condition.InputValue.CsvColumnIndex);
        _config.SaveChangedSetting(section_name, "ConditionInputXmlMapping", _defaultUploadCondition.InputValue.XmlMapping, upload_condition.InputValue.XmlMapping);
        return ret;
    }

    internal DeserialiseResult Deserialise(UploadConditionConfiguration upload_condition, string section_name, PrimaryMetaSettings parent_meta)
    {
        var ret = new DeserialiseResult();
        // The integers are cast back to the enum types. C# does not check the value, so an unknown
        // number becomes an undefined enum value instead of an error.
        upload_condition.ActionType = (UploadConditionActionTypes) _config.GetSetting(section_name, "ConditionActionType", (int) _defaultUploadCondition.ActionType);
        upload_condition.ComparisonType = (UploadConditionComparisonTypes) _config.GetSetting(section_name, "ConditionComparisonType", (int) _defaultUploadCondition.ComparisonType);
        upload_condition.ComparisonValue = _config.GetSetting(section_name, "ConditionComparisonValue", _defaultUploadCondition.ComparisonValue);
        // A new input value object replaces the existing one instead of filling it in.
        upload_condition.InputValue = new UploadInputValue
        {
            ValueSource = (UploadFieldSources) _config.GetSetting(section_name, "ConditionInputValueSource", (int) _defaultUploadCondition.InputValue.ValueSource),
            StaticValue = _config.GetSetting(section_name, "ConditionInputStaticValue", _defaultUploadCondition.InputValue.StaticValue),
            CsvColumnIndex = _config.GetSetting(section_name, "ConditionInputCsvColumnIndex", _defaultUploadCondition.InputValue.CsvColumnIndex),
            XmlMapping = _config.GetSetting(section_name, "ConditionInputXmlMapping", _defaultUploadCondition.InputValue.XmlMapping)
        };
        return ret;
    }

    internal SerialiseResult Serialise(UploadDocumentPathMapping path_mapping, string section_name)
    {
        var ret = new SerialiseResult();
        _config.SaveChangedSetting(section_name, "DocumentPathValueSource", (int) _defaultUploadDocumentPathMapping.ValueSource, (int) path_mapping.ValueSource);
        // The static path goes through the path form of the save call, and the read side uses
        // GetPathSetting to match it.
        _config.SaveChangedPathSetting(section_name, "DocumentPathStaticValue", _defaultUploadDocumentPathMapping.StaticValue, path_mapping.StaticValue);
        _config.SaveChangedSetting(section_name, "DocumentPathCsvColumnIndex", _defaultUploadDocumentPathMapping.CsvColumnIndex, path_mapping.CsvColumnIndex);
        _config.SaveChangedSetting(section_name, "DocumentPathXmlMapping", _defaultUploadDocumentPathMapping.XmlMapping, path_mapping.XmlMapping);
        return ret;
    }

    internal DeserialiseResult Deserialise(UploadDocumentPathMapping path_mapping, string section_name, PrimaryMetaSettings parent_meta)
    {
        var ret = new DeserialiseResult();
        path_mapping.ValueSource = (UploadFieldSources) _config.GetSetting(section_name, "DocumentPathValueSource", (int) _defaultUploadDocumentPathMapping.ValueSource);
        path_mapping.StaticValue = _config.GetPathSetting(section_name, "DocumentPathStaticValue", _defaultUploadDocumentPathMapping.StaticValue, _logger);
        path_mapping.CsvColumnIndex = _config.GetSetting(section_name, "DocumentPathCsvColumnIndex", _defaultUploadDocumentPathMapping.CsvColumnIndex);
        path_mapping.XmlMapping = _config.GetSetting(section_name, "DocumentPathXmlMapping", _defaultUploadDocumentPathMapping.XmlMapping);
        return ret;
    }

    private RemoveObjectResult RemoveUploadDocumentPathMapping(string section_name)
    {
        var ret = new RemoveObjectResult();
        _config.RemoveSetting(section_name, "DocumentPathValueSource");
        _config.RemoveSetting(section_name, "DocumentPathStaticValue");
        _config.RemoveSetting(section_name, "DocumentPathCsvColumnIndex");
        _config.RemoveSetting(section_name, "DocumentPathXmlMapping");
        return ret;
    }

    /// <summary>
    /// The suffix is just the index in decimal, so index 2 gives keys such as FieldName2 and
    /// ValueSource2.
    /// </summary>
    private static string UploadFieldSettingsSuffix(int index)
    {
        return $"{index}";
    }

    /// <summary>
    /// Writes one field's fifteen keys at the given index. ParentId and FieldId are what let the
    /// flat list be rebuilt into a tree; the child list itself is not written here.
    /// </summary>
    internal SerialiseResult Serialise(UploadFieldConfiguration field, int index, string section_name)
    {
        var ret = new SerialiseResult();
        var suffix = UploadFieldSettingsSuffix(index);
        _config.SaveChangedSetting(section_name, "FieldId" + suffix, _defaultUploadField.FieldId, field.FieldId);
        _config.SaveChangedSetting(section_name, "ParentId" + suffix, _defaultUploadField.ParentId, field.ParentId);
        _config.SaveChangedSetting(section_name, "ObjectType" + suffix, (int) _defaultUploadField.ObjectType, (int) field.ObjectType);
        _config.SaveChangedSetting(section_name, "FieldName" + suffix, _defaultUploadField.FieldName, field.FieldName);
        _config.SaveChangedSetting(section_name, "FieldType" + suffix, _defaultUploadField.FieldType, field.FieldType);
        _config.SaveChangedSetting(section_name, "ValueSource" + suffix, (int) _defaultUploadField.ValueSource, (int) field.ValueSource);
        _config.SaveChangedSetting(section_name, "StaticValue" + suffix, _defaultUploadField.StaticValue, field.StaticValue);
        _config.SaveChangedSetting(section_name, "CsvColumnIndex" + suffix, _defaultUploadField.CsvColumnIndex, field.CsvColumnIndex);
        _config.SaveChangedSetting(section_name, "XmlMapping" + suffix, _defaultUploadField.XmlMapping, field.XmlMapping);
        _config.SaveChangedSetting(section_name, "MaxLength" + suffix, _defaultUploadField.MaxLength, field.MaxLength);
        _config.SaveChangedSetting(section_name, "Mandatory" + suffix, _defaultUploadField.Mandatory, field.Mandatory);
        _config.SaveChangedSetting(section_name, "CustomField" + suffix, _defaultUploadField.CustomField, field.CustomField);
        // The property SupportsStaticValueBrowse is stored under the shorter key StaticBrowse. The
        // read side and RemoveUploadField use the same key.
        _config.SaveChangedSetting(section_name, "StaticBrowse" + suffix, _defaultUploadField.SupportsStaticValueBrowse, field.SupportsStaticValueBrowse);
        // The casts make both arguments IList<string>, which selects the list form of the save
        // call. The read side uses the same cast.
        _config.SaveChangedSetting(section_name, "FieldTypes" + suffix, (IList<string>) _defaultUploadField.FieldTypes, (IList<string>) field.FieldTypes);
        _config.SaveChangedSetting(section_name, "TemplateName" + suffix, _defaultUploadField.TemplateName, field.TemplateName);
        return ret;
    }

    internal DeserialiseResult Deserialise(UploadFieldConfiguration field, int index, string section_name, PrimaryMetaSettings parent_meta)
    {
        var ret = new DeserialiseResult();
        var suffix = UploadFieldSettingsSuffix(index);
        field.FieldId = _config.GetSetting(section_name, "FieldId" + suffix, _defaultUploadField.FieldId);
        field.ParentId = _config.GetSetting(section_name, "ParentId" + suffix, _defaultUploadField.ParentId);
        field.ObjectType = (UploadFieldObjectTypes) _config.GetSetting(section_name, "ObjectType" + suffix, (int) _defaultUploadField.ObjectType);
        field.FieldName = _config.GetSetting(section_name, "FieldName" + suffix, _defaultUploadField.FieldName);
        field.FieldType = _config.GetSetting(section_name, "FieldType" + suffix, _defaultUploadField.FieldType);
        field.ValueSource = (UploadFieldSources) _config.GetSetting(section_name, "ValueSource" + suffix, (int) _defaultUploadField.ValueSource);
        field.StaticValue = _config.GetSetting(section_name, "StaticValue" + suffix, _defaultUploadField.StaticValue);
        field.CsvColumnIndex = _config.GetSetting(section_name, "CsvColumnIndex" + suffix, _defaultUploadField.CsvColumnIndex);
        field.XmlMapping = _config.GetSetting(section_name, "XmlMapping" + suffix, _defaultUploadField.XmlMapping);
        field.MaxLength = _config.GetSetting(section_name, "MaxLength" + suffix, _defaultUploadField.MaxLength);
        field.Mandatory = _config.GetSetting(section_name, "Mandatory" + suffix, _defaultUploadField.Mandatory);
        field.CustomField = _config.GetSetting(section_name, "CustomField" + suffix, _defaultUploadField.CustomField);
        field.SupportsStaticValueBrowse = _config.GetSetting(section_name, "StaticBrowse" + suffix, _defaultUploadField.SupportsStaticValueBrowse);
        field.FieldTypes = _config.GetSetting(section_name, "FieldTypes" + suffix, (IList<string>) _defaultUploadField.FieldTypes);
        field.TemplateName = _config.GetSetting(section_name, "TemplateName" + suffix, _defaultUploadField.TemplateName);
        // Child lists start empty here. Deserialise for the whole list fills them afterwards from
        // the ParentId links.
        field.Fields = new List<UploadFieldConfiguration>();
        // The upgrade runs after the current keys are read, so its values override them.
        if (parent_meta.NeedsUpgrade)
        {
            ret.CombineWith(UpgradeSettings(field, index, section_name, parent_meta));
        }
        return ret;
    }

    /// <summary>
    /// Converts the layout used before build 3234, where a single SourceIndex key chose the source.
    /// FieldId becomes index + 1, the same numbering CloneAndFlattenFieldTree produces; ParentId is
    /// left as read. SourceIndex 0 or a missing key means static, 1 means XML, and any other value
    /// n means CSV column n - 2, so a stored 5 gives column 3. The old key is then removed.
    /// </summary>
    private DeserialiseResult UpgradeSettings(UploadFieldConfiguration field, int index, string section_name, PrimaryMetaSettings parent_meta)
    {
        var ret = new DeserialiseResult();
        if (parent_meta.BuildVersion < 3234)
        {
            field.FieldId = index + 1;
            var source_index = _config.GetSetting(section_name, $"SourceIndex{index}", 0);
            switch (source_index)
            {
                case 0:
                    field.ValueSource = UploadFieldSources.Static;
                    field.CsvColumnIndex = 0;
                    break;

                case 1:
                    field.ValueSource = UploadFieldSources.Xml;
                    field.CsvColumnIndex = 0;
                    break;

                default:
                    field.ValueSource = UploadFieldSources.Csv;
                    field.CsvColumnIndex = source_index - 2;
                    break;
            }
            _config.RemoveSetting(section_name, $"SourceIndex{index}");
        }
        return ret;
    }

    /// <summary>
    /// Removes exactly the fifteen keys that Serialise writes for this index. FieldCount is left to
    /// the caller.
    /// </summary>
    private RemoveObjectResult RemoveUploadField(int index, string section_name)
    {
        var ret = new RemoveObjectResult();
        var suffix = UploadFieldSettingsSuffix(index);
        _config.RemoveSetting(section_name, "FieldId" + suffix);
        _config.RemoveSetting(section_name, "ParentId" + suffix);
        _config.RemoveSetting(section_name, "ObjectType" + suffix);
        _config.RemoveSetting(section_name, "FieldName" + suffix);
        _config.RemoveSetting(section_name, "FieldType" + suffix);
        _config.RemoveSetting(section_name, "ValueSource" + suffix);
        _config.RemoveSetting(section_name, "StaticValue" + suffix);
        _config.RemoveSetting(section_name, "CsvColumnIndex" + suffix);
        _config.RemoveSetting(section_name, "XmlMapping" + suffix);
        _config.RemoveSetting(section_name, "MaxLength" + suffix);
        _config.RemoveSetting(section_name, "Mandatory" + suffix);
        _config.RemoveSetting(section_name, "CustomField" + suffix);
        _config.RemoveSetting(section_name, "StaticBrowse" + suffix);
        _config.RemoveSetting(section_name, "FieldTypes" + suffix);
        _config.RemoveSetting(section_name, "TemplateName" + suffix);
        return ret;
    }

    /// <summary>
    /// Stored fields beyond the new count are removed first, starting from the highest index. With
    /// 5 stored and 3 new, indices 4 and 3 are removed and indices 0 to 2 are overwritten.
    /// FieldCount is then written and each flattened field is saved at its position.
    /// </summary>
    internal SerialiseResult Serialise(List<UploadFieldConfiguration> fields, string section_name)
    {
        var ret = new SerialiseResult();
        // A missing FieldCount reads as 0, so on the first save nothing is removed.
        var existing_count = _config.GetSetting(section_name, "FieldCount", 0);
        var flattened_fields = CloneAndFlattenFieldTree(fields);
        var field_count = flattened_fields.Length;
        while (existing_count > field_count)
        {
            existing_count--;
            var remove_result = RemoveUploadField(existing_count, section_name);
            ret.ErrorMessages.AddRange(remove_result.ErrorMessages);
        }

        _config.SaveChangedSetting(section_name, "FieldCount", 0, field_count);
        for (var i = 0; i < field_count; i++)
        {
            ret.CombineWith(Serialise(flattened_fields[i], i, section_name));
        }
        return ret;
    }

    /// <summary>
    /// Returns the tree as a flat array in depth-first order, built from the results of DeepClone.
    /// Each copy gets a FieldId equal to its position plus one, and the ParentId of the copy it
    /// sits under, or 0 for roots. Its child list is emptied, so only the ids carry the structure.
    /// For roots A (children B and C) and D, the id/parent pairs are A 1/0, B 2/1, C 3/1 and D 4/0.
    /// A null input yields an empty array.
    /// </summary>
    private static UploadFieldConfiguration[] CloneAndFlattenFieldTree(IEnumerable<UploadFieldConfiguration> root_fields)
    {
        if (root_fields == null)
        {
            return Array.Empty<UploadFieldConfiguration>();
        }

        var flattened_fields = new List<UploadFieldConfiguration>();
        var next_field_id = 1;

        void FlattenTreeInternal(int parent_id, IEnumerable<UploadFieldConfiguration> collection)
        {
            foreach (var source_field in collection)
            {
                var field = source_field.DeepClone();
                field.ParentId = parent_id;
                field.FieldId = next_field_id;
                // The children are taken from the copy before its list is replaced. The recursion
                // then uses the copy's new FieldId as their parent.
                var children = field.Fields;
                field.Fields = new List<UploadFieldConfiguration>();
                flattened_fields.Add(field);
                // The closure shares this counter across all recursion levels, which keeps the ids
                // unique and in order.
                next_field_id++;
                if (children.Count > 0)
                {
                    FlattenTreeInternal(field.FieldId, children);
                }
            }
        }

        FlattenTreeInternal(0, root_fields);
        return flattened_fields.ToArray();
    }

    /// <summary>
    /// Rebuilds the tree from FieldCount indexed fields. Each field is read into a fresh object,
    /// then ExtractFieldTree attaches children by ParentId, starting from the roots with ParentId
    /// 0. The result is appended to the passed list without clearing it first. A missing FieldCount
    /// gives zero fields.
    /// </summary>
    internal DeserialiseResult Deserialise(List<UploadFieldConfiguration> fields, string section_name, PrimaryMetaSettings parent_meta)
    {
        var ret = new DeserialiseResult();
        var field_count = _config.GetSetting(section_name, "FieldCount", 0);
        var flattened_fields = Enumerable.Range(0, field_count).Select(_ => new UploadFieldConfiguration()).ToList();
        for (var i = 0; i < flattened_fields.Count; i++)
        {
            ret.CombineWith(Deserialise(flattened_fields[i], i, section_name, parent_meta));
        }

        fields.AddRange(ExtractFieldTree(flattened_fields, 0));
        return ret;
    }

    /// <summary>
    /// Collects the fields whose ParentId matches parent_id, then recurses for each one with a
    /// positive FieldId. A field with FieldId 0 is not searched for children, because that search
    /// would select the roots again. A field whose ParentId matches no field reached from the roots
    /// is left out of the result.
    /// </summary>
    private static List<UploadFieldConfiguration> ExtractFieldTree(IEnumerable<UploadFieldConfiguration> flattened_fields, int parent_id)
    {
        var children = flattened_fields.Where(f => f.ParentId == parent_id).ToList();
        foreach (var child in children)
        {
            if (child.FieldId > 0)
            {
                child.Fields = ExtractFieldTree(flattened_fields, child.FieldId);
            }
        }
        return children;
    }

    /// <summary>
    /// Uses the stored FieldCount to remove every indexed field, highest index first, and then
    /// removes the count key itself.
    /// </summary>
    private RemoveObjectResult RemoveAllUploadFields(string section_name)
    {
        var ret = new RemoveObjectResult();
        var field_count = _config.GetSetting(section_name, "FieldCount", 0);
        while (field_count > 0)
        {
            field_count--;
            ret.CombineWith(RemoveUploadField(field_count, section_name));
        }

        _config.RemoveSetting(section_name, "FieldCount");
        return ret;
    }
}
