namespace PriraTor.Settings.Serialisers.Json;

/// <summary>
/// Reads and writes one model type through a JSON reader/writer, and upgrades what an older build saved.
/// </summary>
public interface IJsonModelSerialiser<TModel>
{
    void Serialise(IJsonModelReaderWriter writer, TModel model);

    void Deserialise(IJsonModelReaderWriter reader, TModel model);

    void UpgradeSettings(int save_build_version, IJsonModelReaderWriter reader, TModel model);
}
