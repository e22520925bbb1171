using System.Collections.Generic;

namespace PriraTor.Connectors.Sdk.Client;

/// <summary>Settings by id (null for an id not defined).</summary>
public interface ISettingCollectionBase<TSetting> : IEnumerable<TSetting>
{
    TSetting this[string setting_id] { get; }
}
