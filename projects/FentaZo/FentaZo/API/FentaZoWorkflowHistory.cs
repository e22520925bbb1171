/*
 * An empty data contract that carries no member values when serialized.
 */
namespace RenlaRen.FentaZo.API
{
    [System.Runtime.Serialization.DataContract]
    public class FentaZoWorkflowHistory
    {
    }
}
