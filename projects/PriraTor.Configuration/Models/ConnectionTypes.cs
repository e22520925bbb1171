namespace PriraTor.Configuration.Models;

/// <summary>
/// The role of a connection profile. DocumentSource, DocumentDestination and CloudProvider are the
/// earlier names of Source, Destination and Infrastructure.
/// </summary>
public enum ConnectionTypes
{
    Source,
    Destination,
    ExceptionDestination,
    Infrastructure,
    DocumentSource = Source,
    DocumentDestination = Destination,
    CloudProvider = Infrastructure
}
