/*
 * The supervised import mode, written as its EnumMember text, so PreserveVersionLineage is sent as
 * "preserve_version_lineage".
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.iManageWork.Library.Models;

[JsonConverter(typeof(StringEnumConverter))]
public enum SupervisedImportTypes
{
    [EnumMember(Value = "new_document")]
    NewDocument,
    [EnumMember(Value = "preserve_version_lineage")]
    PreserveVersionLineage
}
