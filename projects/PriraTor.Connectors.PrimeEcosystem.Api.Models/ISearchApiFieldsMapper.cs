namespace PriraTor.Connectors.PrimeEcosystem.Api.Models
{
    /// <summary>Maps a searchable field to the name the service's search API takes.</summary>
    public interface ISearchApiFieldsMapper<TFields>
    {
        string Map(TFields field);
    }
}
