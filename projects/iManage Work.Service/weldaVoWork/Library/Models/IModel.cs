namespace PriraTor.Connectors.weldaVoWork.Library.Models;

/// <summary>
/// A record the service identifies by Id (ModelComparer compares by it).
/// </summary>
public interface IModel
{
    string Id { get; }
}
