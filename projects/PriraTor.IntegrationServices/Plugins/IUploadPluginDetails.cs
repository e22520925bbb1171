/*
 * A read-only description of an upload plugin: its identity, version, assembly path, external and
 * licensing flags, declared settings and built-in fields, its field types, and whether arbitrary
 * field names may be entered.
 */
using System;
using System.Collections.Generic;
using PriraTor.IntegrationServices.Contracts.V1.Models;

namespace PriraTor.IntegrationServices.Plugins;

public interface IUploadPluginDetails
{
    string Id { get; }

    string DisplayName { get; }

    Version Version { get; }

    string AssemblyPath { get; }

    bool IsExternal { get; }

    bool IsLicensed { get; }

    IEnumerable<Setting> ConnectionSettings { get; }

    IEnumerable<Setting> UploadSettings { get; }

    IEnumerable<UploadField> BuiltinFields { get; }

    IEnumerable<string> FieldTypes { get; }

    bool AllowArbitraryFieldNameEntry { get; }
}
